using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using BriviNex.BaseLib;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using System.Runtime.CompilerServices;

namespace BriviNex.EasyOpc.DataAccess.Engine
{
    /// <summary>
    /// COM dual interface of <see cref="DAClientMode"/>.
    /// </summary>
    [ComVisible(true)]
    [Guid("EB80ED83-3253-31D4-A97C-DCE608D9A854")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [CLSCompliant(false)]
    public interface _DAClientMode
    {
        [DispId(0)]
        string DisplayString { get; }

        string StandardName { get; set; }

        bool AllowAsynchronousMethod { get; set; }

        bool AllowSynchronousMethod { get; set; }

        DAReadWriteMethod DesiredMethod { get; set; }

        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
        Type GetType();
    } // _DAClientMode
}
