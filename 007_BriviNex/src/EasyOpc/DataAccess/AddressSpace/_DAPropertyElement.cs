using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.ComInterop;
using BriviNex.BaseLib.Runtime.Serialization.Extensions;
using BriviNex.BaseLib.Testing;
using BriviNex.BaseLib.Xml;
using BriviNex.EasyOpc.DataAccess.AddressSpace;
using JetBrains.Annotations;
using System.Diagnostics.Contracts;
using System.Diagnostics;
using System.Globalization;
using System.Security;
using System.Xml.Serialization;
using System.Xml;

namespace BriviNex.EasyOpc.DataAccess.AddressSpace
{
    /// <summary>
    /// COM dual interface of <see cref="DAPropertyElement"/>.
    /// </summary>
    [ComVisible(true)]
    [Guid("49E57EB6-B47D-362D-98A0-7BA55B219A7F")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [CLSCompliant(false)]
    public interface _DAPropertyElement
    {
        [DispId(0)]
        string DisplayString { get; }

        string Description { get; set; }

        string ItemId { get; set; }

        string ItemPath { get; set; }

        string QualifiedNameString { get; set; }

        VarType DataType { get; set; }

        string Name { get; }

        DAPropertyId PropertyId { get; set; }

        XmlQualifiedName QualifiedName { get; set; }

        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
        Type GetType();
    } // _DAPropertyElement
}
