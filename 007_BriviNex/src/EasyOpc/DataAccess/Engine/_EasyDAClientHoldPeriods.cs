using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using System.Diagnostics;
using System.Security;

namespace BriviNex.EasyOpc.DataAccess.Engine
{
    /// <summary>
    /// COM dual interface of <see cref="EasyDAClientHoldPeriods"/>.
    /// </summary>
    [ComVisible(true)]
    [Guid("9AE840EA-83AF-3C79-9707-235330D46E0B")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [CLSCompliant(false)]
    public interface _EasyDAClientHoldPeriods
    {
        [DispId(0)]
        string DisplayString { get; }

        string StandardName { get; set; }

        int ItemDetach { get; set; }

        int ServerDetach { get; set; }

        int TopicRead { get; set; }

        int TopicWrite { get; set; }

        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
        Type GetType();
    } // _EasyDAClientHoldPeriods
}
