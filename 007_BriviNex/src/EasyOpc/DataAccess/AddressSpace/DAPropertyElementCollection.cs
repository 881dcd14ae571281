/*
 * Keeps property elements in insertion order and also indexes them by a DAPropertyDescriptor built
 * from each element, using KeyedCollection's lookup. XML reading and writing treat the collection
 * as a plain sequence of serialized elements inside a wrapper element handled by the caller.
 * Reading adds each element through the normal Add, so the uniqueness rule for keys applies to XML
 * input too. Equality compares elements in order. The explicit _DAPropertyElementCollection
 * members let COM clients index, add, test and remove using untyped keys.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Collections;
using BriviNex.BaseLib.Xml;
using BriviNex.EasyOpc.DataAccess.AddressSpace;
using BriviNex.BaseLib.Testing;

namespace BriviNex.EasyOpc.DataAccess.AddressSpace
{
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(_DAPropertyElementCollection))]
    [ComVisible(true)]
    [Guid("7621DE09-80DC-400B-807F-727B13E116AA")]
    [Serializable]
    [SuppressMessage("Microsoft.Interoperability", "CA1405:ComVisibleTypeBaseTypesShouldBeComVisible")]
    [SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId = "CheckSpelling_DAPropertyElement")]
    [SuppressMessage("BriviNex.VSI", "CX5211:DesignableTypeBaseDesignable")]
    [Instances("BriviNex.EasyOpcClassicFactory.DataAccess.AddressSpace.DAPropertyElementCollectionInstances, BriviNex.EasyOpcClassicFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    // ReSharper disable once CautionaryAttribute
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Designable, Description("A collection of property elements (DAPropertyElement), keyed by their names.")]
    public class DAPropertyElementCollection : KeyedCollection<DAPropertyDescriptor, DAPropertyElement>,
        IXmlSerializable, _DAPropertyElementCollection
    {
        public static bool operator ==([CanBeNull] DAPropertyElementCollection propertyElementCollection1,
            [CanBeNull] DAPropertyElementCollection propertyElementCollection2)
        {
            // Optimization
            if (ReferenceEquals(propertyElementCollection1, propertyElementCollection2))
            {
                // This covers the same instance and also the case where both operands are null.
                return true;
            }
            if (ReferenceEquals(propertyElementCollection1, null) || ReferenceEquals(propertyElementCollection2, null))
            {
                return false;
            }

            // Both operands are non-null, so Equals decides with an order-sensitive comparison of
            // elements.
            return (propertyElementCollection1.Equals(propertyElementCollection2));
        }

        public static bool operator !=([CanBeNull] DAPropertyElementCollection propertyElementCollection1,
            [CanBeNull] DAPropertyElementCollection propertyElementCollection2)
        {
            return !(propertyElementCollection1 == propertyElementCollection2);
        }

        /// <summary>
        /// This method is reserved and should not be used.
        /// </summary>
        /// <returns>
        /// An <see cref="T:System.Xml.Schema.XmlSchema"/> that describes the XML representation of the object
        /// that is produced by the
        /// <see cref="O:System.Xml.Serialization.IXmlSerializable.WriteXml"/>
        /// method and consumed by the
        /// <see cref="O:System.Xml.Serialization.IXmlSerializable.ReadXml"/>
        /// method.
        /// </returns>
        public XmlSchema GetSchema()
        {
            // Returning null follows the IXmlSerializable convention; no schema is provided.
            return null;
        }

        /// <summary>
        /// Generates an object from its XML representation.
        /// </summary>
        /// <param name="reader">The <see cref="T:System.Xml.XmlReader"/> stream from which the object is deserialized.</param>
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        public void ReadXml(XmlReader reader)
        {
            // The reader moves past whitespace, comments and declarations to reach the
            // collection's own element.
            reader.MoveToContent();
            // The flag is captured before ReadStartElement moves past the start tag. A
            // self-closing wrapper element has no end tag, so ReadEndElement must be skipped for
            // it.
            var isEmptyElement = reader.IsEmptyElement;
            reader.ReadStartElement();
            if (!isEmptyElement)
            {
                // Each child element is deserialized as one DAPropertyElement and added. A
                // duplicate descriptor stops reading with an exception and leaves the elements
                // added before it in the collection.
                while (reader.IsStartElement())
                {
                    Add(reader.DeserializeNotNull<DAPropertyElement>());
                }
                // The wrapper's end tag is consumed so the reader ends up positioned after this
                // collection.
                reader.ReadEndElement();
            }
        }

        /// <summary>
        /// Converts an object into its XML representation.
        /// </summary>
        /// <param name="writer">The <see cref="T:System.Xml.XmlWriter"/> stream to which the object is serialized.</param>
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        public void WriteXml(XmlWriter writer)
        {
            // Only the child elements are written, in collection order. The enclosing element
            // comes from the caller, as IXmlSerializable expects.
            foreach (var propertyElement in this)
            {
                writer.Serialize(propertyElement);
            }
        }

        [CanBeNull]
        [Description("A collection of property descriptors that are keys to the condition elements in the dictionary."),
         DefaultValue(null)]
        [SuppressMessage("BriviNex.VSI", "CX5203:PublicPropertiesDesignable")]
        [XmlIgnore]
        public ICollection<DAPropertyDescriptor> Keys
        {
            get
            {
                // KeyedCollection with the default threshold creates its lookup dictionary when
                // the first item is added. This is therefore null for a collection that never held
                // an item, and an empty key set after all items are removed.
                if (Dictionary != null)
                {
                    return Dictionary.Keys;
                }
                return null;
            }
        }

        public override bool Equals([CanBeNull] Object obj)
        {
            if (obj == null || this.GetType() != obj.GetType())
            {
                return false;
            }
            var other = (DAPropertyElementCollection)obj;
            // SequenceEqual compares the collections element by element using
            // DAPropertyElement.Equals, so order counts: [A, B] and [B, A] are unequal even though
            // they hold the same keys.
            return this.SequenceEqual(other);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        // explicit

        DAPropertyElement _DAPropertyElementCollection.this[object key]
        {
            get
            {
                Contract.Requires<ArgumentNullException>(key != null, nameof(key));
                // COM callers pass the key untyped. A key that is not a DAPropertyDescriptor
                // throws InvalidCastException, and a key that is not present throws
                // KeyNotFoundException.
                return (this[(DAPropertyDescriptor)key]);
            }
        }

        void _DAPropertyElementCollection.Add(object item)
        {
            Contract.Requires<ArgumentNullException>(item != null, nameof(item));
            // The cast requires a DAPropertyElement; its key is then derived as for any other Add.
            Add((DAPropertyElement)item);
        }

        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        [NotNull]
        protected override DAPropertyDescriptor GetKeyForItem([NotNull] DAPropertyElement item)
        {
            // A new descriptor is built from the element whenever the collection needs its key,
            // which happens on add, remove and replace. An element whose descriptor is already
            // present makes Add throw ArgumentException.
            return new DAPropertyDescriptor(item);
        }

        bool _DAPropertyElementCollection.Contains(object key)
        {
            Contract.Requires<ArgumentNullException>(key != null, nameof(key));
            // The lookup is by key, not by element, and a key that is not a DAPropertyDescriptor
            // throws InvalidCastException.
            return Contains((DAPropertyDescriptor)key);

        }

        IEnumerator _DAPropertyElementCollection.GetEnumerator()
        {
            // COM clients enumerate the elements in insertion order.
            return GetEnumerator();
        }

        bool _DAPropertyElementCollection.Remove(object key)
        {
            Contract.Requires<ArgumentNullException>(key != null, "key");
            // The result is false when no element has this key.
            return Remove((DAPropertyDescriptor)key);
        }
    }
}
