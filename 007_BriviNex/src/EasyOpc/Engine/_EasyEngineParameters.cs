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
using System.Diagnostics.Contracts;
using System.Drawing.Design;
using System.Runtime.CompilerServices;
using System.Security;

namespace BriviNex.EasyOpc.Engine
{
    /// <summary>
    /// COM dual interface of <see cref="EasyEngineParameters"/>.
    /// </summary>
    [ComVisible(true)]
    [Guid("C79FE95B-A01D-3652-B1DF-E8201A58913C")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [CLSCompliant(false)]
    public interface _EasyEngineParameters
    {
        [DispId(0)]
        string DisplayString { get; }

        string StandardName { get; set; }

        int AutoAdjustmentPeriod { get; set; }

        int GarbageCollectionPeriod { get; set; }

        int WorkerSleepDelay { get; set; }

        int DefaultEventQueueSize { get; set; }

        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
        Type GetType();
    } // _EasyEngineParameters
}
