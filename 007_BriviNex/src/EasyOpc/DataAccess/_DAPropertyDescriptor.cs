using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using BriviNex.BaseLib.Annotations;
using JetBrains.Annotations;
using BriviNex.BaseLib.Runtime.Serialization.Extensions;
using BriviNex.BaseLib.Testing;
using BriviNex.BaseLib.Xml;
using BriviNex.EasyOpc.DataAccess.AddressSpace;
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using System.Drawing.Design;
using System.Globalization;
using System.Runtime.Serialization;
using System.Security;
using System.Xml.Serialization;
using System.Xml;

namespace BriviNex.EasyOpc.DataAccess
{
    /// <summary>
    /// COM dual interface of <see cref="DAPropertyDescriptor"/>.
    /// </summary>
    [ComVisible(true)]
    [Guid("F1A1E28F-182C-316F-AFCD-FC9646F9B575")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [CLSCompliant(false)]
    public interface _DAPropertyDescriptor
    {
        [DispId(0)]
        String DisplayString { get; }

        String QualifiedNameString { get; set; }

        bool IsNull { get; }

        DAPropertyId PropertyId { get; set; }

        XmlQualifiedName QualifiedName { get; set; }

        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
        Type GetType();
    } // _DAPropertyDescriptor
}
