using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Testing;
using BriviNex.BaseLib;
using BriviNex.EasyOpc.Engine;
using JetBrains.Annotations;
using System.Diagnostics.Contracts;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Threading;

namespace BriviNex.EasyOpc.DataAccess.Engine
{
    /// <summary>
    /// COM dual interface of <see cref="EasyDASharedParameters"/>.
    /// </summary>
    [ComVisible(true)]
    [Guid("516D7EC9-5562-39B6-9F1E-00ED7EB22C21")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [CLSCompliant(false)]
    public interface _EasyDASharedParameters
    {
        [DispId(0)]
        String DisplayString { get; }

        String StandardName { get; set; }

        EasyDAEngineParameters Engine { get; set; }

        EasyMachineParameters Machine { get; set; }

        EasyDAClientParameters Client { get; set; }

        EasyDATopicParameters Topic { get; set; }

        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
        Type GetType();
    } // _EasyDASharedParameters
}
