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

namespace BriviNex.EasyOpc.DataAccess.Engine
{
    /// <summary>
    /// COM dual interface of <see cref="EasyDAInstanceParameters"/>.
    /// </summary>
    [ComVisible(true)]
    [Guid("3C44943E-280E-3D9F-8C3E-2CCB0D884063")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [CLSCompliant(false)]
    public interface _EasyDAInstanceParameters
    {
        [DispId(0)]
        string DisplayString { get; }

        string StandardName { get; set; }

        EasyDAClientHoldPeriods HoldPeriods { get; set; }

        EasyDAClientMode Mode { get; set; }

        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
        Type GetType();
    } // _EasyDAInstanceParameters
}
