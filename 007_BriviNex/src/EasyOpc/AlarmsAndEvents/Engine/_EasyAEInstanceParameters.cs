using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using BriviNex.BaseLib;
using JetBrains.Annotations;
using BriviNex.BaseLib.Testing;
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Security.Permissions;
using System.Threading;

namespace BriviNex.EasyOpc.AlarmsAndEvents.Engine
{
    /// <summary>
    /// COM dual interface of <see cref="EasyAEInstanceParameters"/>.
    /// </summary>
    [ComVisible(true)]
    [Guid("569B603C-749C-376D-A89A-FB536F73C82B")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [CLSCompliant(false)]
    public interface _EasyAEInstanceParameters
    {
        [DispId(0)]
        string DisplayString { get; }

        string StandardName { get; set; }

        EasyAEClientHoldPeriods HoldPeriods { get; set; }

        EasyAEClientMode Mode { get; set; }

        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
        Type GetType();
    } // _EasyAEInstanceParameters
}
