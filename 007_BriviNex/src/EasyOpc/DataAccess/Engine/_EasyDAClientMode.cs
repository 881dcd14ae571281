using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using JetBrains.Annotations;

namespace BriviNex.EasyOpc.DataAccess.Engine
{
    /// <summary>
    /// COM dual interface of <see cref="EasyDAClientMode"/>.
    /// </summary>
    [ComVisible(true)]
    [Guid("B88418EE-C037-3B73-B814-1FA8B38A4BC8")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [CLSCompliant(false)]
    public interface _EasyDAClientMode
    {
        [DispId(0)]
        string DisplayString { get; }

        string StandardName { get; set; }

        string Caller { get; set; }

        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
        Type GetType();
    } // _EasyDAClientMode
}
