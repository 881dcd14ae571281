// Stand-in for the parameter wrappers of the native raw engine (part 023, RawWrap.cs:
// RawEasyDAClientTimeouts, RawEasyDAClientUpdateRates, RawEasyDAClientHoldPeriods,
// RawEasyDAClientMode, RawEasyAEClientHoldPeriods, RawEasyAEClientMode), which there wrap
// pointers to native objects; here they hold their values themselves.

using BriviNex.EasyOpcRaw.AlarmsAndEvents;

namespace BriviNex.EasyOpcRaw.DataAccess
{
    /// <summary>
    /// Timeouts of one raw client, in milliseconds.
    /// </summary>
    public class RawEasyDAClientTimeouts : IRawEasyDAClientTimeouts
    {
        public RawEasyDAClientTimeouts()
        {
            BrowseProperties = BrowseAccessPaths = BrowseNodes = BrowseServers = 30000;
            GetProperty = WriteItem = ReadItem = 60000;
        }

        public int BrowseProperties { get; set; }
        public int BrowseAccessPaths { get; set; }
        public int BrowseNodes { get; set; }
        public int BrowseServers { get; set; }
        public int GetProperty { get; set; }
        public int WriteItem { get; set; }
        public int ReadItem { get; set; }
    }

    /// <summary>
    /// Update rates of the automatic topics of one raw client, in milliseconds.
    /// </summary>
    public class RawEasyDAClientUpdateRates : IRawEasyDAClientUpdateRates
    {
        public RawEasyDAClientUpdateRates()
        {
            WriteAutomatic = ReadAutomatic = 10000;
        }

        public int WriteAutomatic { get; set; }
        public int ReadAutomatic { get; set; }
    }

    /// <summary>
    /// Hold periods of one raw client, in milliseconds.
    /// </summary>
    public class RawEasyDAClientHoldPeriods : IRawEasyDAClientHoldPeriods
    {
        public RawEasyDAClientHoldPeriods()
        {
            ItemDetach = 1000;
            ServerDetach = 5000;
            TopicWrite = 15000;
            TopicRead = 60000;
        }

        public int ItemDetach { get; set; }
        public int ServerDetach { get; set; }
        public int TopicWrite { get; set; }
        public int TopicRead { get; set; }
    }

    /// <summary>
    /// Client mode of one raw data access client.
    /// </summary>
    public class RawEasyDAClientMode : IRawEasyDAClientMode
    {
        private string _caller = "";

        public string Caller
        {
            get { return _caller; }
            set { _caller = value ?? ""; }
        }
    }
}

namespace BriviNex.EasyOpcRaw.AlarmsAndEvents
{
    /// <summary>
    /// Hold periods of one raw AE client, in milliseconds.
    /// </summary>
    public class RawEasyAEClientHoldPeriods : IRawEasyAEClientHoldPeriods
    {
        public RawEasyAEClientHoldPeriods()
        {
            ServerDetach = 30000;
        }

        public int ServerDetach { get; set; }
    }

    /// <summary>
    /// Client mode of one raw AE client.
    /// </summary>
    public class RawEasyAEClientMode : IRawEasyAEClientMode
    {
        private string _acknowledgerId = "";
        private string _caller = "";

        public string AcknowledgerId
        {
            get { return _acknowledgerId; }
            set { _acknowledgerId = value ?? ""; }
        }

        public string Caller
        {
            get { return _caller; }
            set { _caller = value ?? ""; }
        }
    }
}
