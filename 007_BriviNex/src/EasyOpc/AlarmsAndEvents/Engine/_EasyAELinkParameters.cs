using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using BriviNex.BaseLib;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Testing;
using BriviNex.BaseLib.Threading.Utilities;
using System.Diagnostics.Contracts;
using System.Drawing.Design;
using System.Runtime.CompilerServices;
using System.Security.Permissions;
using System.Threading;

namespace BriviNex.EasyOpc.AlarmsAndEvents.Engine
{
    /// <summary>
    /// COM dual interface of <see cref="EasyAELinkParameters"/>.
    /// </summary>
    [ComVisible(true)]
    [Guid("01E709C4-6D42-3606-9D61-EFA34A62653F")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [CLSCompliant(false)]
    public interface _EasyAELinkParameters
    {
        [DispId(0)]
        string DisplayString { get; }

        string StandardName { get; set; }

        int LinkRetrialDelay { get; set; }

        int BufferSize { get; set; }

        int FastestNotificationRate { get; set; }

        int SlowestNotificationRate { get; set; }

        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
        Type GetType();
    } // _EasyAELinkParameters
}
