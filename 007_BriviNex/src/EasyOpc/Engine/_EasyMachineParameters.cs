using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using BriviNex.BaseLib;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using System.Runtime.CompilerServices;

namespace BriviNex.EasyOpc.Engine
{
    /// <summary>
    /// COM dual interface of <see cref="EasyMachineParameters"/>.
    /// </summary>
    [ComVisible(true)]
    [Guid("445F01B9-58F9-3F1D-A974-927A796C22D7")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [CLSCompliant(false)]
    public interface _EasyMachineParameters
    {
        [DispId(0)]
        string DisplayString { get; }

        string StandardName { get; set; }

        int BrowseServersTimeout { get; set; }

        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
        Type GetType();
    } // _EasyMachineParameters
}
