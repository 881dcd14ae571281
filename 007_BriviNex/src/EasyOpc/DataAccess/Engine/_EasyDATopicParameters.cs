using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Testing;
using BriviNex.BaseLib.Threading.Utilities;
using BriviNex.BaseLib;
using JetBrains.Annotations;
using System.Diagnostics;
using System.Drawing.Design;
using System.Runtime.CompilerServices;

namespace BriviNex.EasyOpc.DataAccess.Engine
{
    /// <summary>
    /// COM dual interface of <see cref="EasyDATopicParameters"/>.
    /// </summary>
    [ComVisible(true)]
    [Guid("FCDA5F91-7115-3492-9182-55BBCEC0B3F8")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [CLSCompliant(false)]
    public interface _EasyDATopicParameters
    {
        [DispId(0)]
        string DisplayString { get; }

        string StandardName { get; set; }

        int TopicRetrialDelay { get; set; }

        float UpdateRateNegativeHysteresis { get; set; }

        float UpdateRatePositiveHysteresis { get; set; }

        int AbandonIntervalMinimum { get; set; }

        float AbandonRateMultiplier { get; set; }

        float SpeedupWeight { get; set; }

        float SlowdownWeight { get; set; }

        int FastestAutomaticUpdateRate { get; set; }

        int SlowestAutomaticUpdateRate { get; set; }

        int FastestManualUpdateRate { get; set; }

        int SlowestManualUpdateRate { get; set; }

        float LowestManualPercentDeadband { get; set; }

        float HighestManualPercentDeadband { get; set; }

        bool ExactManualGroupMatch { get; set; }

        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
        Type GetType();
    } // _EasyDATopicParameters
}
