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
using System.Diagnostics;

namespace BriviNex.EasyOpc.AlarmsAndEvents.Engine
{
    /// <summary>
    /// COM dual interface of <see cref="EasyAEClientMode"/>.
    /// </summary>
    [ComVisible(true)]
    [Guid("B9321DCD-A142-321B-80E4-41C3FED52634")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [CLSCompliant(false)]
    public interface _EasyAEClientMode
    {
        [DispId(0)]
        string DisplayString { get; }

        string StandardName { get; set; }

        string AcknowledgerId { get; set; }

        string Caller { get; set; }

        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
        Type GetType();
    } // _EasyAEClientMode
}
