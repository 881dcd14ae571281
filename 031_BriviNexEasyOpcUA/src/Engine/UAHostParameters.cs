using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Drawing.Design;
using System.Runtime.InteropServices;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Collections.Generic.Extensions;
using BriviNex.BaseLib.Collections.Specialized;
using BriviNex.BaseLib.Testing;
using BriviNex.BaseLib.Xml;
using BriviNex.EasyOpc.UA.Toolkit;

namespace BriviNex.EasyOpc.UA.Engine
{
    /// <summary>
    /// Contains parameters that influence the behavior of the component on the
    /// host level.
    /// </summary>
    [Serializable]
    [BriviNex.BaseLib.Annotations.Designable]
    [Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase")]
    [Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [ClassInterface(ClassInterfaceType.None)]
    [Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Description("Contains parameters that influence the behavior of the component on the host level.")]
    [Guid("9576F630-4954-405E-AB19-58AE78EACEC4")]
    [Instances("BriviNex.EasyOpcUAFactory.Engine.UAHostParametersInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Instances(typeof(UAHostParameters))]
    [ComDefaultInterface(typeof(_UAHostParameters))]
    [ComVisible(true)]
    [Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public class UAHostParameters : Parameters, _UAHostParameters, IXmlSerializable
    {
        /// <summary>
        /// XML namespace for the persistence.
        /// </summary>
        private const string XmlNs = "http://schemas.datacontract.org/2004/07/BriviNex.EasyOpc.UA.Engine";

        /// <summary>
        /// Backing field for the <seealso cref="DiscoveryUriTemplateStrings"/> property.
        /// </summary>
        private StringSet fDiscoveryUriTemplateStrings;

        /// <summary>
        /// Constructor.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UAHostParameters()
        {
            // Reset fills the discovery set, so the field is non-null after construction.
            Reset();
        }

        /// <summary>
        /// Copy constructor.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UAHostParameters([NotNull] UAHostParameters hostParameters)
        {
            Contract.Requires<ArgumentNullException>(hostParameters != null, "hostParameters");
            // The entries are checked as well, because they are copied into a new set below.
            Contract.Requires<ArgumentException>((hostParameters == null)
                || Contract.ForAll(hostParameters.DiscoveryUriTemplateStrings, s => s != null));

            // Reset runs first to fill any members this class gains later. The next lines then
            // replace the default discovery set.
            Reset();

            // The source set is copied into a new set. If the reference were taken over, later
            // changes to one instance would show up in the other.
            StringSet discoveryUriTemplateStrings =
                new StringSet(hostParameters.DiscoveryUriTemplateStrings);
            DiscoveryUriTemplateStrings = discoveryUriTemplateStrings;
        }

        /// <summary>
        /// A new instance of the <see cref="UAHostParameters"/> type
        /// with some common properties initialized to default values.
        /// </summary>
        [NotNull]
        public static UAHostParameters Default
        {
            get { return new UAHostParameters(); }
        }

        /// <summary>
        /// Indicates whether the values of the specified <see cref="UAHostParameters"/> instances
        /// are equal.
        /// </summary>
        public static bool operator ==
            ([CanBeNull] UAHostParameters left, [CanBeNull] UAHostParameters right)
        {
            return Object.Equals(left, right);
        }

        /// <summary>
        /// Indicates whether the values of the specified <see cref="UAHostParameters"/> instances
        /// are not equal.
        /// </summary>
        public static bool operator !=
            ([CanBeNull] UAHostParameters left, [CanBeNull] UAHostParameters right)
        {
            return !Object.Equals(left, right);
        }

        /// <summary>
        /// Default <see cref="DiscoveryUriTemplateStrings"/> (pay attention to create a new instance for each property value).
        /// </summary>
        [NotNull]
        private static StringSet DefaultDiscoveryUriTemplateStrings
        {
            get
            {
                // (must be recreated for each new instance)
                StringSet result = new StringSet();
                {
                    result.Add(UADiscovery.FormatUriTemplateString("opc.tcp", 4840, "UADiscovery"));
                    // Default entries follow. A new set is built on each call, so no two instances
                    // share the same set.
                    result.Add(UADiscovery.FormatUriTemplateString("http", -1, "UADiscovery/Default.svc"));

                    result.Add(UADiscovery.FormatUriTemplateString("http", 52601, "UADiscovery"));

                    result.Add(UADiscovery.FormatUriTemplateString("opc.tcp", 4840, ""));
                    result.Add(UADiscovery.FormatUriTemplateString("https", 4843, ""));
                }

                return result;
            }
        }

        /// <summary>
        /// The URLs of discovery endpoints.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        [SuppressMessage("BriviNex.VSI", "CX5203:PublicPropertiesDesignable")]
        [RefreshProperties(RefreshProperties.All)]
        [Description("The URLs of discovery endpoints that will be used for discovery tasks.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Editor("BriviNex.BaseLib.Design.StringSetEditor, BriviNex.BaseLibDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [PropertyBehavior(true)]
        public StringSet DiscoveryUriTemplateStrings
        {
            get { return fDiscoveryUriTemplateStrings; }
            set
            {
                Contract.Requires<ArgumentNullException>(value != null, "value");
                // Null entries are rejected here. WriteXml and the hash rely on every entry being
                // a string.
                Contract.Requires((value == null) || Contract.ForAll(value, s => s != null),
                    "At least one String is a null reference.");

                // The set is stored by reference and not copied. Changes the caller makes to it
                // afterwards affect this instance.
                fDiscoveryUriTemplateStrings = value;
            }
        }

        /// <summary>
        /// Checks whether the other object is equal to the current <see cref="UAHostParameters"/>.
        /// </summary>
        /// <remarks>
        /// <paramref name="obj"/> is compared not as a general <seealso cref="Object"/>, but as an 
        /// <seealso cref="UAHostParameters"/>.
        /// </remarks>
        /// <returns>
        /// <b>true</b> if <paramref name="obj"/> is an <seealso cref="UAHostParameters"/> and has the same
        ///   value as the current instance; otherwise, <b>false</b>.
        /// </returns>
        public override bool Equals([CanBeNull] object obj)
        {
            if (Object.ReferenceEquals(null, obj))
                return false;
            if (Object.ReferenceEquals(this, obj))
                return true;
            if (obj.GetType() != GetType())
                return false;
            return MembersEqual((UAHostParameters)obj);
        }

        /// <summary>
        /// The hash function.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                int result = 0;
                // The setter rejects null, so this check only guards a field that has not been
                // assigned yet.
                if (DiscoveryUriTemplateStrings != null)
                {
                    // Hashes over the elements rather than the set reference, so two instances
                    // holding equal contents hash the same way.
                    result = (result * 397)
                        ^ DiscoveryUriTemplateStrings.HashCodeOfElements(false);
                }
                return result;
            }
        }

        /// <summary>
        /// Resets this object to default parameters.
        /// </summary>
        public virtual void Reset()
        {
            // Only the discovery set is reset. Any new member must also be reset here.
            ResetDiscoveryUriTemplateStrings();
        }

        #region _UAHostParameters Members

        string _UAHostParameters.DisplayString
        {
            get { return ToString(); }
        }

        string _UAHostParameters.StandardName
        {
            get { return ((_Parameters)this).StandardName; }
            set { ((_Parameters)this).StandardName = value; }
        }

        Type _UAHostParameters.GetType()
        {
            return base.GetType();
        }

        #endregion

        #region Implementation of IXmlSerializable

        /// <summary>
        /// This function is reserved and should not be used.
        /// </summary>
        /// 
        /// <returns>
        /// null
        /// </returns>
        public XmlSchema GetSchema()
        {
            return null;
        }

        /// <summary>
        /// Converts an XML stream representation to the object.
        /// </summary>
        /// 
        /// <param name="reader">The <see cref="T:System.Xml.XmlReader"/> stream from which the object is deserialized.</param>
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        public void ReadXml(XmlReader reader)
        {
            reader.MoveToContent();

            // Consumes the wrapper element that the serializer writes around this object. WriteXml
            // does not write that wrapper itself. The closing ReadEndElement pairs with this call.
            reader.ReadStartElement();

            // The set is cleared in place, which relies on it being non-null. Every constructor
            // sets it through Reset. Entries already present are dropped, not merged with the
            // loaded ones.
            DiscoveryUriTemplateStrings.Clear();
            reader.MoveToContent();
            // This flag must be read before ReadStartElement, which moves past the element. An
            // empty element such as <DiscoveryUriTemplateStrings/> has no end tag, so calling
            // ReadEndElement for it would fail.
            bool isEmptyElement = reader.IsEmptyElement;
            reader.ReadStartElement("DiscoveryUriTemplateStrings", XmlNs);
            if (!isEmptyElement)
            {
                // Reads one "string" child per loop until the next node is not a start element.
                while (reader.IsStartElement())
                {
                    DiscoveryUriTemplateStrings.Add(reader.ReadElementContentAsString("string", XmlNs));
                }
                // Closes the DiscoveryUriTemplateStrings element. This is needed only in the
                // non-empty case.
                reader.ReadEndElement();
            }

            // Closes the outer wrapper element opened at the start of the method.
            reader.ReadEndElement();
        }

        /// <summary>
        /// Converts the object to an XML stream representation.
        /// </summary>
        /// 
        /// <param name="writer">The <see cref="T:System.Xml.XmlWriter"/> stream to which the object is serialized.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        public void WriteXml(XmlWriter writer)
        {
            // Only the inner content is written. Per IXmlSerializable, the caller writes the outer
            // element, and ReadXml expects it.
            writer.WriteStartElement("DiscoveryUriTemplateStrings", XmlNs);
            foreach (string s in DiscoveryUriTemplateStrings)
            {
                // Each entry becomes a "string" child in XmlNs, which is the shape ReadXml reads
                // back.
                writer.WriteElementString("string", XmlNs, s);
            }
            writer.WriteEndElement();
        }

        #endregion

        /// <summary>
        /// Tests equality of members between the current object and <paramref name="other"/>.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected bool MembersEqual([NotNull] UAHostParameters other)
        {
            Contract.Requires<ArgumentNullException>(other != null, "other");

            // Compares as sets, so the order of entries does not matter. GetHashCode must stay
            // consistent with this comparison.
            return DiscoveryUriTemplateStrings.SetEquals(other.DiscoveryUriTemplateStrings);
        }

        /// <summary>
        /// Resets the <see cref="DiscoveryUriTemplateStrings"/> property to its default value.
        /// </summary>
        /// 
        /// <remarks>
        /// The <see cref="ResetDiscoveryUriTemplateStrings"/> and <see cref="ShouldSerializeDiscoveryUriTemplateStrings"/>
        /// methods provide support for the Windows Forms designer capabilities in Visual Studio.
        /// </remarks>
        protected void ResetDiscoveryUriTemplateStrings()
        {
            // The getter returns a new set on each call, so this instance never shares its set
            // with another. A shared set would be changed for every holder by the Clear and Add
            // calls in ReadXml.
            DiscoveryUriTemplateStrings = DefaultDiscoveryUriTemplateStrings;
        }

        /// <summary>
        /// Returns <b>true</b> if the value of the <see cref="DiscoveryUriTemplateStrings"/> property is
        /// different from its default value, <b>false</b> otherwise.
        /// </summary>
        /// 
        /// <remarks>
        /// The <see cref="ResetDiscoveryUriTemplateStrings"/> and <see cref="ShouldSerializeDiscoveryUriTemplateStrings"/>
        /// methods provide support for the Windows Forms designer capabilities in Visual Studio.
        /// </remarks>
        protected bool ShouldSerializeDiscoveryUriTemplateStrings()
        {
            // Compares against a new default set as a set, so default entries in a different order
            // do not count as a change.
            return !fDiscoveryUriTemplateStrings.SetEquals(DefaultDiscoveryUriTemplateStrings);
        }
    }
}
