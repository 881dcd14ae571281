using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Collections;
using BriviNex.BaseLib.Testing;
using BriviNex.BaseLib.Xml;
using BriviNex.EasyOpc.DataAccess.AddressSpace;
using JetBrains.Annotations;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.Contracts;
using System.Linq;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Xml;

namespace BriviNex.EasyOpc.DataAccess.AddressSpace
{
    /// <summary>
    /// COM dual interface of <see cref="DAPropertyElementCollection"/>.
    /// </summary>
    [ComVisible(true)]
    [Guid("35DF1325-7003-37FF-B003-7D66ACBED46D")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [CLSCompliant(false)]
    public interface _DAPropertyElementCollection
    {
        DAPropertyElement this[object key] { get; }

        void Add(object item);

        bool Contains(object key);

        IEnumerator GetEnumerator();

        bool Remove(object key);

        ICollection<DAPropertyDescriptor> Keys { get; }
    } // _DAPropertyElementCollection
}
