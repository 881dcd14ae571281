using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Testing;
using BriviNex.BaseLib.Threading.Utilities;
using BriviNex.BaseLib;
using BriviNex.EasyOpc.Engine;
using JetBrains.Annotations;
using System.Diagnostics.Contracts;
using System.Drawing.Design;

namespace BriviNex.EasyOpc.AlarmsAndEvents.Engine
{
    /// <summary>
    /// COM dual interface of <see cref="EasyAEEngineParameters"/>.
    /// </summary>
    [ComVisible(true)]
    [Guid("B725389D-F3A7-3BE0-A52A-67FFA78EDB92")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [CLSCompliant(false)]
    public interface _EasyAEEngineParameters
    {
        [DispId(0)]
        string DisplayString { get; }

        string StandardName { get; set; }

        int MaxClientAge { get; set; }

        int ClientLruSize { get; set; }

        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
        Type GetType();
    } // _EasyAEEngineParameters
}
