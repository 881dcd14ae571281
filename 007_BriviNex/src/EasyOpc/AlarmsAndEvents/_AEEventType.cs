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
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.Serialization;
using System.Security;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Xml;

namespace BriviNex.EasyOpc.AlarmsAndEvents
{
    /// <summary>
    /// COM dual interface of <see cref="AEEventType"/>.
    /// </summary>
    [ComVisible(true)]
    [Guid("AA27A113-6919-31FB-BFA2-238062FEBF25")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [CLSCompliant(false)]
    public interface _AEEventType
    {
        [DispId(0)]
        string DisplayString { get; }

        int NumericalValue { get; set; }

        string StandardName { get; set; }

        bool IsSimple { get; set; }

        bool IsTracking { get; set; }

        bool IsCondition { get; set; }

        AEEventTypes InternalValue { get; set; }

        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
        Type GetType();
    } // _AEEventType
}
