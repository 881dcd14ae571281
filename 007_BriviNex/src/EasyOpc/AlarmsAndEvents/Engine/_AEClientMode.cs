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
using System.Security;

namespace BriviNex.EasyOpc.AlarmsAndEvents.Engine
{
    /// <summary>
    /// COM dual interface of <see cref="AEClientMode"/>.
    /// </summary>
    [ComVisible(true)]
    [Guid("236C7E98-2DF0-3CFF-892A-F420D32556BC")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [CLSCompliant(false)]
    public interface _AEClientMode
    {
        [DispId(0)]
        string DisplayString { get; }

        string StandardName { get; set; }

        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
        Type GetType();
    } // _AEClientMode
}
