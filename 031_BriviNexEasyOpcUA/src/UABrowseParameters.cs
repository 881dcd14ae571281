namespace BriviNex.EasyOpc.UA
{
    #region Используемые using директивы

    using System;
    using System.ComponentModel;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Diagnostics.Contracts;
    using System.Drawing.Design;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Xml;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    using JetBrains.Annotations;

    using BriviNex.BaseLib;
    using BriviNex.BaseLib.Annotations;
    using BriviNex.BaseLib.Collections.Generic;
    using BriviNex.BaseLib.Collections.Generic.Extensions;
    using BriviNex.BaseLib.Testing;
    using BriviNex.BaseLib.Xml;
    using BriviNex.EasyOpc.UA.AddressSpace;
    #endregion


    /// <summary>
    /// Defines which nodes will be returned by browsing.
    /// </summary>
    [Serializable]
    [SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [ComVisible(true)]
    [ComDefaultInterface(typeof(_UABrowseParameters))]
    [ClassInterface(ClassInterfaceType.None)]
    [Designable]
    [Guid("A6B2314A-ECE4-42AF-8E5E-6A5222657242")]
    [Instances(typeof(UABrowseParameters))]
    [Instances("BriviNex.EasyOpcUAFactory.UABrowseParametersInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Description("Specifies which nodes will be returned by browsing the OPC server's address space.")]
    public class UABrowseParameters : Parameters, _UABrowseParameters, IXmlSerializable
    {

        /// <summary>
        /// Default value for the <see cref="IncludeSubtypes"/> property.
        /// </summary>
        public const bool DefaultIncludeSubtypes = true;

        /// <summary>
        /// Default value for the <see cref="NodeClasses"/> property.
        /// </summary>
        public const UANodeClass DefaultNodeClasses = UANodeClass.All;

        /// <summary>
        /// XML namespace for this class.
        /// </summary>
        private const string XmlNs = "http://schemas.datacontract.org/2004/07/BriviNex.EasyOpc.UA";

        /// <summary>
        /// Gets the set of default reference type identifiers.
        /// </summary>
        [NotNull]
        public static UANodeIdSet DefaultReferenceTypeIds
        {
            // A new set is built on every call. Callers such as the constructors and the
            // ready-made sets add ids to the returned set, so sharing one instance would let those
            // additions leak into every later default.
            get { return new UANodeIdSet(new[] { UAReferenceTypeIds.References }); }
        }

        /// <summary>Constructor.</summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UABrowseParameters()
        {
            // The properties are assigned through their setters, so the contract on
            // ReferenceTypeIds also runs at construction time.
            IncludeSubtypes = DefaultIncludeSubtypes;
            NodeClasses = DefaultNodeClasses;
            ReferenceTypeIds = DefaultReferenceTypeIds;
        }

        /// <summary>Copy constructor.</summary>
        /// <param name="browseParameters">The instance to copy.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public UABrowseParameters([NotNull] UABrowseParameters browseParameters)
            : this(browseParameters.NodeClasses, new List<UANodeId>(browseParameters.ReferenceTypeIds), browseParameters.IncludeSubtypes)
        {
        }

        /// <summary>Constructor.</summary>
        /// <param name="nodeClasses">Specifies which node classes will be returned by the browsing.</param>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UABrowseParameters(UANodeClass nodeClasses)
            : this()
        {
            // The chained parameterless constructor has already set the defaults. Only the node
            // classes are replaced here.
            NodeClasses = nodeClasses;
        }

        /// <summary>Constructor.</summary>
        /// <param name="nodeClasses">Specifies which node classes will be returned by the browsing.</param>
        /// <param name="referenceTypeIds">Specifies which reference type identifiers will be returned by the browsing.</param>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public UABrowseParameters(UANodeClass nodeClasses, [NotNull] IEnumerable<UANodeId> referenceTypeIds)
            : this(nodeClasses, referenceTypeIds, true)
        {
            // These checks repeat the chained constructor's contract. They make the requirements
            // visible on this overload's signature, because the chained call runs first.
            Contract.Requires<ArgumentNullException>(referenceTypeIds != null, "referenceTypeIds");
            Contract.Requires<ArgumentException>(referenceTypeIds == null || Contract.ForAll(referenceTypeIds, id => id != null), "At least one UANodeId is a null reference.");
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="nodeClasses">Specifies which node classes will be returned by the browsing.</param>
        /// <param name="referenceTypeIds">Specifies which reference type identifiers will be returned by the browsing.</param>
        /// <param name="includeSubtypes">Determines whether subtypes of the specified reference type should be returned by the browsing.</param>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public UABrowseParameters(UANodeClass nodeClasses, [NotNull] IEnumerable<UANodeId> referenceTypeIds, bool includeSubtypes)
        {
            Contract.Requires<ArgumentNullException>(referenceTypeIds != null, "referenceTypeIds");
            Contract.Requires<ArgumentException>(referenceTypeIds == null || Contract.ForAll(referenceTypeIds, id => id != null), "At least one UANodeId is a null reference.");

            IncludeSubtypes = includeSubtypes;
            NodeClasses = nodeClasses;
            // The set starts empty and holds exactly the given ids. A fresh set is created here,
            // so adding to it changes no other instance.
            ReferenceTypeIds = new UANodeIdSet(new UANodeId[0]);
            foreach (UANodeId referenceTypeId in referenceTypeIds)
            {
                ReferenceTypeIds.Add(referenceTypeId);
            }
        }

        /// <summary>
        /// Gets the browse parameters retrieving objects and variables.
        /// </summary>
        [NotNull]
        public static UABrowseParameters DataNodes
        {
            get
            {
                // A new, empty instance is created, so combining into it leaves no shared state
                // behind. Because CombineWith only ORs and unions, the result holds exactly what
                // Objects and Variables add.
                UABrowseParameters browseParameters = new UABrowseParameters(0, new UANodeId[0], false);
                browseParameters.CombineWith(Objects);
                browseParameters.CombineWith(Variables);
                return browseParameters;
            }
        }

        /// <summary>
        /// Gets the browse parameters retrieving variables (but not their properties).
        /// </summary>
        [NotNull]
        public static UABrowseParameters DataVariables
        {
            get
            {
                UABrowseParameters browseParameters = new UABrowseParameters(UANodeClass.Variable);
                // Each of these preset sets starts from the single-argument constructor, whose id
                // set already holds References. The set is cleared, and AddNew then appends the
                // more specific reference types to it.
                browseParameters.ReferenceTypeIds.Clear();
                browseParameters.ReferenceTypeIds.AddNew(UAReferenceTypeIds.Aggregates);
                browseParameters.ReferenceTypeIds.AddNew(UAReferenceTypeIds.Organizes);
                browseParameters.ReferenceTypeIds.AddNew(UAReferenceTypeIds.HasComponent);
                return browseParameters;
            }
        }

        /// <summary>
        /// Gets the default set of browse parameters.
        /// </summary>
        [NotNull]
        public static UABrowseParameters Default
        {
            get { return new UABrowseParameters(); }
        }

        /// <summary>
        /// Gets the browse parameters retrieving methods.
        /// </summary>
        [NotNull]
        public static UABrowseParameters Methods
        {
            get
            {
                UABrowseParameters browseParameters = new UABrowseParameters(UANodeClass.Method);
                browseParameters.ReferenceTypeIds.Clear();
                browseParameters.ReferenceTypeIds.AddNew(UAReferenceTypeIds.HasComponent);
                return browseParameters;
            }
        }

        /// <summary>
        /// Gets the browse parameters retrieving objects.
        /// </summary>
        [NotNull]
        public static UABrowseParameters Objects
        {
            get
            {
                UABrowseParameters browseParameters = new UABrowseParameters(UANodeClass.Object);
                browseParameters.ReferenceTypeIds.Clear();
                browseParameters.ReferenceTypeIds.AddNew(UAReferenceTypeIds.Organizes);
                browseParameters.ReferenceTypeIds.AddNew(UAReferenceTypeIds.HasComponent);
                return browseParameters;
            }
        }

        /// <summary>
        /// Gets the browse parameters retrieving variables properties only.
        /// </summary>
        [NotNull]
        public static UABrowseParameters Properties
        {
            get
            {
                UABrowseParameters browseParameters = new UABrowseParameters(UANodeClass.Variable);
                browseParameters.ReferenceTypeIds.Clear();
                browseParameters.ReferenceTypeIds.AddNew(UAReferenceTypeIds.HasProperty);
                return browseParameters;
            }
        }

        /// <summary>
        /// Gets the browse parameters retrieving variables and their properties.
        /// </summary>
        [NotNull]
        public static UABrowseParameters Variables
        {
            get
            {
                // This follows the same pattern as DataNodes. The result holds the Variable node
                // class, and its ids are the union of Aggregates, Organizes, HasComponent and
                // HasProperty.
                UABrowseParameters browseParameters = new UABrowseParameters(0, new UANodeId[0], false);
                browseParameters.CombineWith(DataVariables);
                browseParameters.CombineWith(Properties);
                return browseParameters;
            }
        }

        /// <summary>
        /// The equality operator.
        /// </summary>
        /// <param name="left">The left operand.</param>
        /// <param name="right">The right operand.</param>
        public static bool operator ==([CanBeNull] UABrowseParameters left, [CanBeNull] UABrowseParameters right)
        {
            return Object.Equals(left, right);
        }

        /// <summary>
        /// The inequality operator.
        /// </summary>
        /// <param name="left">The left operand.</param>
        /// <param name="right">The right operand.</param>
        public static bool operator !=([CanBeNull] UABrowseParameters left, [CanBeNull] UABrowseParameters right)
        {
            return !Object.Equals(left, right);
        }

        /// <summary>
        /// Determines whether subtypes of the specified reference type should be returned by the browsing.
        /// </summary>
        [DefaultValue(DefaultIncludeSubtypes)]
        [Description("Determines whether subtypes of the specified reference type should be returned by the browsing.")]
        [ValidValue(false)]
        [ValidValue(true)]
        [PropertyBehavior(true)]
        public bool IncludeSubtypes { get; set; }

        /// <summary>
        /// Specifies which node classes will be returned by the browsing.
        /// </summary>
        [Description("Specifies which node classes will be returned by the browsing.")]
        [ValidValues(typeof(UANodeClass))]
        [Editor("BriviNex.BaseLib.Design.FlagsEnumEditor, BriviNex.BaseLibDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
        [PropertyBehavior(true)]
        public UANodeClass NodeClasses { get; set; }

        /// <summary>
        /// Specifies which reference types will be returned by the browsing.
        /// </summary>
        [Description("Specifies which node classes will be returned by the browsing.")]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [ValidValues(typeof(UANodeIdSet))]
        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        [SuppressMessage("BriviNex.VSI", "CX5205:ResetRequiresPublicSetter")]
        [PropertyBehavior(true)]
        public UANodeIdSet ReferenceTypeIds
        {
            get { return referenceTypeIds; }
            set
            {
                // Null is rejected so that every member that reads ReferenceTypeIds can use it
                // without a null check. This includes CombineWith, Equals, GetHashCode and the
                // serializer.
                Contract.Requires<ArgumentNullException>(value != null, "value");
                Contract.Requires((value == null) || Contract.ForAll(value, id => id != null));

                referenceTypeIds = value;
            }
        }

        private UANodeIdSet referenceTypeIds;

        /// <summary>
        /// Combines the current <see cref="UABrowseParameters"/> instance together with another one.
        /// </summary>
        /// <param name="other"></param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public void CombineWith([NotNull] UABrowseParameters other)
        {
            Contract.Requires<ArgumentNullException>(other != null, "other");

            // Combining only widens the result. IncludeSubtypes becomes true if either side has
            // it, NodeClasses takes the bitwise union of the flags, and the id set grows by the
            // other's ids. No step can narrow the result. The other instance's set is only read,
            // not modified.
            IncludeSubtypes |= other.IncludeSubtypes;
            NodeClasses |= other.NodeClasses;
            // This modifies the set this instance holds. Any other holder of the same UANodeIdSet
            // reference sees the added ids too.
            ReferenceTypeIds.UnionWith(other.ReferenceTypeIds);
        }

        /// <summary>
        /// Determines whether the specified <see cref="System.Object"/> is equal to the current <see cref="System.Object"/>.
        /// </summary>
        /// <returns>
        /// true if the specified <see cref="System.Object"/> is equal to the current <see cref="System.Object"/>; otherwise, false.
        /// </returns>
        /// <param name="obj">The object to compare with the current instance.</param>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // The exact type is compared, so an instance of a derived type never equals a base
            // instance even when all three members match. This keeps equality symmetric across the
            // hierarchy.
            if (obj.GetType() != GetType()) return false;
            return Equals((UABrowseParameters)obj);
        }

        /// <summary>
        /// Serves as a hash function for a particular type.
        /// </summary>
        /// <returns>
        /// A hash code for the current <see cref="System.Object"/>.
        /// </returns>
        public override int GetHashCode()
        {
            // NodeClasses and the reference type ids feed the hash, IncludeSubtypes does not.
            // Instances that differ only in IncludeSubtypes therefore share a hash, which stays
            // consistent with Equals. The ids are ordered first so that two sets holding the same
            // ids in a different internal order hash alike, matching the SetEquals used by Equals.
            return ((int)NodeClasses * 397) ^ ReferenceTypeIds.OrderBy(id => id).HashCodeOfElements();
        }

        /// <summary>
        /// Returns <b>null</b> as no formal schema is defined.
        /// </summary>
        /// <returns><b>null</b> as no formal schema is defined.</returns>
        public XmlSchema GetSchema()
        {
            return null;
        }

        /// <summary>
        /// Deserializes (loads) the object XML-serialized in an <see cref="XmlReader"/>.
        /// </summary>
        /// <param name="reader">The <see cref="XmlReader"/> with serialized data.</param>
        /// <remarks>
        /// Logic of deserialized elements is outsourced to a protected virtual method as we want to support inheritance.
        /// </remarks>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        public void ReadXml(XmlReader reader)
        {
            // Move to the actual type element.
            reader.MoveToContent();

            // This consumes the wrapper element that holds this type. ReadXmlElement must then
            // read exactly the child elements that WriteXmlElement wrote, in the same order.
            // Otherwise ReadEndElement fails on a leftover or missing element.
            reader.ReadStartElement();
            ReadXmlElement(reader);
            reader.ReadEndElement();
        }

        /// <summary>
        /// Serializes (saves) the object into an <see cref="XmlWriter"/>.
        /// </summary>
        /// <param name="writer">The <see cref="XmlWriter"/> to write to.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        public void WriteXml(XmlWriter writer)
        {
            // No wrapper element is written here. The XmlSerializer caller writes the outer
            // element, and ReadXml consumes it.
            WriteXmlElement(writer);
        }

        string _UABrowseParameters.DisplayString
        {
            get { return ToString(); }
        }

        string _UABrowseParameters.StandardName
        {
            get { return ((_Parameters)this).StandardName; }
            set { ((_Parameters)this).StandardName = value; }
        }

        void _UABrowseParameters.CombineWith(object other)
        {
            Contract.Requires<ArgumentNullException>(other != null, "other");
            // A COM client passing an object of another type gets an InvalidCastException from
            // this cast.
            CombineWith((UABrowseParameters)other);
        }

        /// <summary>
        /// Determines whether the specified <see cref="UABrowseParameters"/> instance is equal to the current instance.
        /// </summary>
        /// <returns>
        /// <b>True</b> when the specified  instance is equal to the current instance; otherwise <b>false</b>.
        /// </returns>
        /// <param name="other">The object to compare with the current instance.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected bool Equals([NotNull] UABrowseParameters other)
        {
            Contract.Requires<ArgumentNullException>(other != null, "other");
            // The id sets are compared as sets, so the order and the number of times each id was
            // added do not matter.
            return IncludeSubtypes == other.IncludeSubtypes &&
                NodeClasses == other.NodeClasses &&
                ReferenceTypeIds.SetEquals(other.ReferenceTypeIds);
        }

        /// <summary>
        /// Deserializes (loads) the object XML-serialized in an <see cref="XmlReader"/>.
        /// </summary>
        /// <param name="reader">The <see cref="XmlReader"/> with serialized data.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected virtual void ReadXmlElement([NotNull] XmlReader reader)
        {
            Contract.Requires<ArgumentNullException>(reader != null, "reader");
            // The elements are read in a fixed sequence: IncludeSubtypes, NodeClasses, then
            // ReferenceTypeIds, all in XmlNs. This order must match WriteXmlElement, and overrides
            // that add elements must keep the base elements first.
            IncludeSubtypes = reader.ReadElementContentAsBoolean("IncludeSubtypes", XmlNs);
            NodeClasses = reader.ReadElementContentAsEnum<UANodeClass>("NodeClasses", XmlNs);
            // The deserialized set replaces the current one rather than merging into it. The
            // setter's contract rejects a null set.
            ReferenceTypeIds = reader.DeserializeNotNull<UANodeIdSet>("ReferenceTypeIds", XmlNs);
        }

        /// <summary>
        /// Serializes (saves) the object into an <see cref="XmlWriter"/>.
        /// </summary>
        /// <param name="writer">The <see cref="XmlWriter"/> to write to.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected virtual void WriteXmlElement([NotNull] XmlWriter writer)
        {
            Contract.Requires<ArgumentNullException>(writer != null, "writer");
            // Keep this order in step with ReadXmlElement. The reader expects these three elements
            // in exactly this sequence.
            writer.WriteElementStringAsBoolean("IncludeSubtypes", XmlNs, IncludeSubtypes);
            writer.WriteElementStringAsEnum("NodeClasses", XmlNs, NodeClasses);
            writer.Serialize("ReferenceTypeIds", XmlNs, ReferenceTypeIds);
        }

        Type _UABrowseParameters.GetType()
        {
            return GetType();
        }

        protected void ResetNodeClasses()
        {
            NodeClasses = DefaultNodeClasses;
        }

        protected bool ShouldSerializeNodeClasses()
        {
            return NodeClasses != DefaultNodeClasses;
        }

        protected void ResetReferenceTypeIds()
        {
            ReferenceTypeIds = DefaultReferenceTypeIds;
        }

        protected bool ShouldSerializeReferenceTypeIds()
        {
            // The set is compared against the default contents, which is only the References id. A
            // set that holds References together with other ids is not equal to the default, so it
            // is serialized.
            return !ReferenceTypeIds.SetEquals(DefaultReferenceTypeIds);
        }
    }
}
