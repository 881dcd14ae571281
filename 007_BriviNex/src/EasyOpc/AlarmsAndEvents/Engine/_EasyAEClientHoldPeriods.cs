using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Testing;
using BriviNex.BaseLib.Xml;
using BriviNex.BaseLib;
using JetBrains.Annotations;
using System.Diagnostics.Contracts;
using System.Drawing.Design;
using System.Runtime.CompilerServices;
using System.Security;
using System.Threading;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Xml;

namespace BriviNex.EasyOpc.AlarmsAndEvents.Engine
{
    /// <summary>
    /// COM dual interface of <see cref="EasyAEClientHoldPeriods"/>.
    /// </summary>
    [ComVisible(true)]
    [Guid("5E55E246-2685-331F-AED8-EBE1F793B982")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [CLSCompliant(false)]
    public interface _EasyAEClientHoldPeriods
    {
        [DispId(0)]
        string DisplayString { get; }

        string StandardName { get; set; }

        int ServerDetach { get; set; }

        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
        Type GetType();
    } // _EasyAEClientHoldPeriods
}
