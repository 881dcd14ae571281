using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Testing;
using BriviNex.BaseLib;
using JetBrains.Annotations;
using System.Diagnostics.Contracts;
using System.Runtime.CompilerServices;

namespace BriviNex.EasyOpc.DataAccess.Engine
{
    /// <summary>
    /// COM dual interface of <see cref="EasyDAAdaptableParameters"/>.
    /// </summary>
    [ComVisible(true)]
    [Guid("0C00858E-9E23-3BA8-B65E-EE960B95C1F8")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [CLSCompliant(false)]
    public interface _EasyDAAdaptableParameters
    {
        [DispId(0)]
        string DisplayString { get; }

        string StandardName { get; set; }

        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
        Type GetType();
    } // _EasyDAAdaptableParameters
}
