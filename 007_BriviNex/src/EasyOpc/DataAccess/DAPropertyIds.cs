using System.ComponentModel;
using System.Runtime.InteropServices;

namespace BriviNex.EasyOpc.DataAccess
{
    /// <summary>
    /// OPC DA property identifiers (the standard ones; the vendor-specific start at 5000).
    /// Where the callers name one identifier in more than one way, the names share its value.
    /// </summary>
    [ComVisible(true)]
    [Description("OPC DA property identifiers.")]
    public enum DAPropertyIds : long
    {
        None = 0, Null = 0,
        DataType = 1, Value = 2, Quality = 3, Timestamp = 4, AccessRights = 5, ScanRate = 6,
        EUType = 7, EuType = 7, EUInfo = 8, EuInfo = 8, EUInformation = 8,
        EUUnits = 100, EngUnits = 100, EngineeringUnits = 100,
        Description = 101, HighEU = 102, HighEu = 102, LowEU = 103, LowEu = 103,
        HighIR = 104, HighIr = 104, LowIR = 105, LowIr = 105,
        CloseLabel = 106, OpenLabel = 107, TimeZone = 108, Timezone = 108,
        MinimumValue = 109, MaximumValue = 110, ValuePrecision = 111,
        ConditionStatus = 300, AlarmQuickHelp = 301, AlarmAreaList = 302, AreaList = 302, PrimaryAlarmArea = 303,
        ConditionLogic = 304, LimitExceeded = 305, Deadband = 306,
        HiHiLimit = 307, HighHighLimit = 307, HiLimit = 308, HighLimit = 308, LoLimit = 309, LowLimit = 309,
        LoLoLimit = 310, LowLowLimit = 310,
        ChangeRateLimit = 311, RateChangeLimit = 311, AlarmChangeRateLimit = 311,
        DeviationLimit = 312, AlarmDeviationLimit = 312, SoundFile = 313,
        TypeSystemId = 600, DictionaryId = 601, TypeId = 602, Dictionary = 603, TypeDescription = 604,
        ConsistencyWindow = 605, WriteBehavior = 606, UnconvertedItemId = 607, UnfilteredItemId = 608,
        DataFilterValue = 609,
    } // DAPropertyIds
}
