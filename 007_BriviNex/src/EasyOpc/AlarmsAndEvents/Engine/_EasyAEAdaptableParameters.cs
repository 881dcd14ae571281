using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Testing;
using BriviNex.BaseLib;
using JetBrains.Annotations;
using System.Runtime.CompilerServices;

namespace BriviNex.EasyOpc.AlarmsAndEvents.Engine
{
    /// <summary>
    /// COM dual interface of <see cref="EasyAEAdaptableParameters"/>.
    /// </summary>
    [ComVisible(true)]
    [Guid("26E92421-E08D-3835-8653-CF0DDE2DEC4D")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [CLSCompliant(false)]
    public interface _EasyAEAdaptableParameters
    {
        [DispId(0)]
        string DisplayString { get; }

        string StandardName { get; set; }

        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
        Type GetType();
    } // _EasyAEAdaptableParameters
}
