#region Using directives

using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using JetBrains.Annotations;
using BriviNex.BaseLib.Collections.Generic;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.OperationModel;
using BriviNex.BaseLib.Testing;
using BriviNex.BaseLib.Xml;

#endregion

namespace BriviNex.EasyOpc.DataAccess
{
    /// <summary>
    /// A collection of <see cref="BriviNex.EasyOpc.DataAccess.DAPropertyId"/> and <see cref="BriviNex.BaseLib.OperationModel.ValueResult"/>,
    /// keyed by the <b>Property Id</b>.
    /// </summary>
    [Serializable]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public partial class DAPropertyValueDictionary : Dictionary<DAPropertyId, ValueResult>, IXmlSerializable
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DAPropertyValueDictionary"/> class.
        /// </summary>
        public DAPropertyValueDictionary()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DAPropertyValueDictionary"/> class with the
        /// content copied from the specified <paramref name="dictionary"/>.
        /// </summary>
        /// <param name="dictionary">The dictionary to copy content from.</param>
        public DAPropertyValueDictionary([NotNull] IDictionary<DAPropertyId, ValueResult> dictionary)
            : base(dictionary)
        {
            // The base constructor runs first and already throws ArgumentNullException for a null
            // dictionary; this restates the precondition.
            ContractUtils.RequiresNotNull(dictionary, "dictionary");
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DAPropertyValueDictionary"/> class that is empty,
        /// has the specified initial capacity, and uses the default equality comparer for the key type.
        /// </summary>
        /// <param name="capacity">The initial number of elements that the <see cref="DAPropertyValueDictionary"/> can contain.</param>
        /// <exception cref="ArgumentOutOfRangeException">
        /// <paramref name="capacity" /> is less than 0.
        /// </exception>
#pragma warning disable 419
        public DAPropertyValueDictionary(int capacity)
            : base(capacity)
        {
        }
#pragma warning restore 419

        /// <summary>
        /// Initializes a new instance of the <see cref="DAPropertyValueDictionary"/> class with serialized data.
        /// </summary>
        /// <param name="info">A <see cref="T:System.Runtime.Serialization.SerializationInfo"/> object containing the information required to serialize the <see cref="T:System.Collections.Generic.Dictionary`2"/>.</param>
        /// <param name="context">A <see cref="T:System.Runtime.Serialization.StreamingContext"/> structure containing the source and destination of the serialized stream associated with the <see cref="T:System.Collections.Generic.Dictionary`2"/>.</param>
        protected DAPropertyValueDictionary([NotNull] SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            ContractUtils.RequiresNotNull(info, "info");
        }

        /// <summary>
        /// Equals operator.
        /// </summary>
        /// <param name="propertyValueDictionary1">The first dictionary.</param>
        /// <param name="propertyValueDictionary2">The second dictionary.</param>
        /// <returns>True if the objects are equal.</returns>
        public static bool operator ==([CanBeNull] DAPropertyValueDictionary propertyValueDictionary1, [CanBeNull] DAPropertyValueDictionary propertyValueDictionary2)
        {
            // The same instance, or both null, counts as equal.
            if (ReferenceEquals(propertyValueDictionary1, propertyValueDictionary2))
                return true;

            // Exactly one side is null, so the result is false without calling Equals on null.
            if (ReferenceEquals(propertyValueDictionary1, null) || ReferenceEquals(propertyValueDictionary2, null))
                return false;

            // Uses the instance Equals, which requires the same runtime type.
            return propertyValueDictionary1.Equals(propertyValueDictionary2);
        }

        /// <summary>
        /// Not-equals operator.
        /// </summary>
        /// <param name="propertyValueDictionary1">The first dictionary.</param>
        /// <param name="propertyValueDictionary2">The second dictionary.</param>
        /// <returns>True if the objects are not equal.</returns>
        public static bool operator !=([CanBeNull] DAPropertyValueDictionary propertyValueDictionary1, [CanBeNull] DAPropertyValueDictionary propertyValueDictionary2)
        {
            // Defined through == so the two operators can never disagree.
            return !(propertyValueDictionary1 == propertyValueDictionary2);
        }

        /// <summary>
        /// This method is reserved and should not be used. When implementing the IXmlSerializable interface, you should return null
        /// (Nothing in Visual Basic) from this method, and instead, if specifying a custom schema is required, apply the
        /// XmlSchemaProviderAttribute to the class.
        /// </summary>
        /// <returns>Always null.</returns>
        public XmlSchema GetSchema()
        {
            // IXmlSerializable expects null here; no schema is supplied.
            return null;
        }

        /// <summary>
        /// Generates an object from its XML representation.
        /// </summary>
        /// <param name="reader">The System.Xml.XmlReader stream from which the object is deserialized.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        public void ReadXml(XmlReader reader)
        {
            // Skips whitespace, comments and processing instructions so the reader sits on the
            // wrapper element.
            reader.MoveToContent();
            // Must be read before ReadStartElement. After that call the reader has moved past the
            // element and can no longer tell whether it was self-closing.
            bool isEmptyElement = reader.IsEmptyElement;
            // For a self-closing wrapper such as <x/>, this consumes the whole element. There is
            // then no end tag, which is why ReadEndElement is skipped for it.
            reader.ReadStartElement();
            // Entries are added to the existing content, which is not cleared first.
            if (!isEmptyElement)
            {
                // Each child element is read as one key/value entry; the loop stops at the
                // wrapper's end tag. A missing key raises SerializationException. A Property Id
                // that is already present, from earlier in the XML or from before the call, makes
                // Add throw ArgumentException.
                while (reader.IsStartElement())
                {
                    // Deserialize the KeyValuePair as a whole.
                    var entry = reader.DeserializeNotNull<DictionaryEntry<DAPropertyId, ValueResult>>();

                    // Handle null key.
                    if (entry.Key == null)
                        throw new SerializationException("No Property Id was given.");

                    // Add the entry to the collection.
                    this.Add(entry.Key, entry.Value);
                }
                // Consumes the closing tag so the caller's reader is left just past this element.
                reader.ReadEndElement();
            }
        }

        /// <summary>
        /// Determines whether two <see cref="DAPropertyValueDictionary"/> values are the same.
        /// </summary>
        /// <param name="obj">Another <see cref="object"/> to compare to this object.</param>
        /// <returns>True if the second value equals the first value; False if it doesn't.</returns>
        public override bool Equals([CanBeNull] object obj)
        {
            // An exact runtime type match is required, so a plain Dictionary with the same pairs
            // is never equal.
            if ((obj == null) || (GetType() != obj.GetType()))
                return false;

            var otherDictionary = (DAPropertyValueDictionary)obj;

            // Pairs are compared by key lookup, regardless of enumeration order; each value must
            // equal the value stored under the same key in the other dictionary.
            return (Count == otherDictionary.Count) && this.All(pair =>
            {
                ValueResult otherValue;
                return otherDictionary.TryGetValue(pair.Key, out otherValue) && Equals(pair.Value, otherValue);
            });
        }

        /// <summary>
        /// Serves as a hash function for a particular type. GetHashCode()
        /// is suitable for use in hashing algorithms and data structures like a hash table.
        /// </summary>
        /// <returns>A hash code for the current object.</returns>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
