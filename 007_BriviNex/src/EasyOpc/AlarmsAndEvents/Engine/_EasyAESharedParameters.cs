using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Testing;
using BriviNex.BaseLib;
using BriviNex.EasyOpc.AlarmsAndEvents.Engine;
using BriviNex.EasyOpc.Engine;
using BriviNex.EasyOpc;
using JetBrains.Annotations;
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using System.Diagnostics;
using System.Drawing.Design;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;

namespace BriviNex.EasyOpc.AlarmsAndEvents.Engine
{
    /// <summary>
    /// COM dual interface of <see cref="EasyAESharedParameters"/>.
    /// </summary>
    [ComVisible(true)]
    [Guid("DA110640-0D79-3083-AF3D-6F783A31E918")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [CLSCompliant(false)]
    public interface _EasyAESharedParameters
    {
        [DispId(0)]
        string DisplayString { get; }

        string StandardName { get; set; }

        EasyAEClientParameters Client { get; set; }

        EasyAEEngineParameters Engine { get; set; }

        EasyAELinkParameters Link { get; set; }

        EasyMachineParameters Machine { get; set; }

        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
        Type GetType();
    } // _EasyAESharedParameters
}
