using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;

using JetBrains.Annotations;
using BriviNex.BaseLib.Collections.Generic;
using BriviNex.BaseLib.OperationModel;
using BriviNex.BaseLib.Testing;
using BriviNex.BaseLib.Xml;


namespace BriviNex.EasyOpc.DataAccess
{
    /// <summary>
    /// Represents a collection of OPC DA Property ID - Value Result. pairs.
    /// </summary>
    #region Has to be replicated from the base class (serialization attributes are not inherited)
    [Serializable()]
    #endregion
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public class DAPropertyValueDictionary : System.Collections.Generic.Dictionary<DAPropertyId, ValueResult>, IXmlSerializable
    {
        #region Constructors
        /// <summary>
        ///  Initializes a new instance of the <see cref="DAPropertyValueDictionary"/> class.
        /// </summary>
        public DAPropertyValueDictionary()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DAPropertyValueDictionary"/> class,
        /// using the specified dictionary.
        /// </summary>
        /// <param name="dictionary"></param>
        /// <exception cref="System.ArgumentNullException"><paramref name="dictionary"/> is <b>null</b>.</exception>
        public DAPropertyValueDictionary([NotNull] System.Collections.Generic.IDictionary<DAPropertyId, ValueResult> dictionary)
            : base(dictionary)
        {
            // The base copy runs before this check, so a null dictionary fails in the base
            // constructor first.
            if (dictionary == null)
                throw new ArgumentNullException(nameof(dictionary));
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DAPropertyValueDictionary"/> class,
        /// using the specified initial capacity.
        /// </summary>
        /// <param name="capacity"></param>
        /// <exception cref="System.ArgumentOutOfRangeException"><paramref name="capacity"/> is less than 0.</exception>
        public DAPropertyValueDictionary(int capacity)
            : base(capacity)
        {}

        /// <summary>
        /// Initializes a new instance of the <see cref="DAPropertyValueDictionary"/> class
        /// with the specified serialization information and streaming context.
        /// </summary>
        /// <param name="info">The object that holds the serialization information.</param>
        /// <param name="context">The contextual information about the source or destination.</param>
        protected DAPropertyValueDictionary([NotNull] SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Reached only during binary deserialization; the entries are restored by the base.
            if (info == null)
                throw new ArgumentNullException(nameof(info));
        }
        #endregion

        #region Object
        #pragma warning disable 1591


        /// <summary>
        /// Both parameters are compared as references before any member access, so null operands
        /// never throw.
        /// </summary>
        public static bool operator ==([CanBeNull] DAPropertyValueDictionary propertyValueDictionary1, [CanBeNull] DAPropertyValueDictionary propertyValueDictionary2)
        {
            if (object.ReferenceEquals(propertyValueDictionary1, propertyValueDictionary2))
                return true;
            if (object.ReferenceEquals(propertyValueDictionary1, null) || object.ReferenceEquals(propertyValueDictionary2, null))
                return false;
            return propertyValueDictionary1.Equals(propertyValueDictionary2);
        }

        public static bool operator !=([CanBeNull] DAPropertyValueDictionary propertyValueDictionary1, [CanBeNull] DAPropertyValueDictionary propertyValueDictionary2)
        {
            return !(propertyValueDictionary1 == propertyValueDictionary2);
        }


        /// <summary>
        /// XML serialization - not implemented.
        /// </summary>
        public System.Xml.Schema.XmlSchema GetSchema()
        {
            return null;
        }

        /// <summary>
        /// The reader is assumed to be non-null and positioned on or before the wrapper element.
        /// </summary>
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        #pragma warning restore 1591
        /// <summary>
        /// XML serialization - read from XML.
        /// </summary>
        public void ReadXml(System.Xml.XmlReader reader)
        {
            // Skips whitespace and the XML declaration so that IsEmptyElement checks the wrapper
            // element itself.
            reader.MoveToContent();
            // Captured before ReadStartElement, which moves past the start tag; an empty element
            // such as <Dict/> has no end tag to read.
            bool isEmptyElement = reader.IsEmptyElement;
            reader.ReadStartElement();
            if (!isEmptyElement)
            {
                // Each child element is one key/value entry; the loop stops at the wrapper's end
                // tag.
                while (reader.IsStartElement())
                {
                    DictionaryEntry<DAPropertyId, ValueResult> item = reader.DeserializeNotNull<DictionaryEntry<DAPropertyId, ValueResult>>();
                    // A missing key would otherwise fail in Add with a less descriptive error.
                    if (item.Key == null)
                        throw new SerializationException("No Property Id was given.");
                    // Add throws on a duplicate property identifier, so repeated keys in the XML
                    // stop the read partway, with the earlier entries already added.
                    Add(item.Key, item.Value);
                }
                // Consumes the wrapper end tag so that the reader is left after this element.
                reader.ReadEndElement();
            }
        }

        /// <summary>
        /// Only child entries are written; the wrapper element is supplied by the caller's
        /// serializer.
        /// </summary>
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        #pragma warning disable 1591
        /// <summary>
        /// XML serialization - write to XML.
        /// </summary>
        public void WriteXml(System.Xml.XmlWriter writer)
        {
            foreach (DictionaryEntry<DAPropertyId, ValueResult> item in this)
            {
                writer.Serialize(item);
            }
        }


        /// <summary>
        /// Determines whether the specified Object is equal to the current DAPropertyValueDictionary object.
        /// </summary>
        /// <param name="obj">The Object to compare with the current DAPropertyValueDictionary object.</param>
        /// <returns>True if both dictionaries hold the same entries, in any order.</returns>
        public override bool Equals([CanBeNull] object obj)
        {
            if ((obj == null) || (GetType() != obj.GetType()))
                return false;

            // Safe downcast after testing types
            DAPropertyValueDictionary objAsDAPropertyValueDictionary = (DAPropertyValueDictionary)obj;

            // Pairs are compared by key lookup, regardless of enumeration order; each value must
            // equal the value stored under the same key in the other dictionary.
            return (Count == objAsDAPropertyValueDictionary.Count) && this.All(pair =>
            {
                ValueResult otherValue;
                return objAsDAPropertyValueDictionary.TryGetValue(pair.Key, out otherValue) && Equals(pair.Value, otherValue);
            });
        }

        /// <summary>
        /// Serves as a hash function for the current DAPropertyValueDictionary object.
        /// </summary>
        /// <returns>Hash code for the current DAPropertyValueDictionary object.</returns>
        public override int GetHashCode()
        {
            // Falls back to reference identity, so dictionaries that are equal by content usually
            // hash differently.
            return base.GetHashCode();
        }

        #endregion // Object
    }
}
