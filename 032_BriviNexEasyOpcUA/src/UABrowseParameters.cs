using System;
using System.Collections.Generic;
using System.ComponentModel;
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
using BriviNex.BaseLib.Collections;
using BriviNex.BaseLib.Collections.Generic;
using BriviNex.BaseLib.Collections.Generic.Extensions;
using BriviNex.BaseLib.ComponentModel;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.UA.AddressSpace;
using BriviNex.EasyOpc.UA.AddressSpace.Standard;

namespace BriviNex.EasyOpc.UA
{
#pragma warning disable 1591 // ReSharper disable PartialTypeWithSinglePart

    [Serializable]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(_UABrowseParameters))]
    [Guid("a6b2314a-ece4-42af-8e5e-6a5222657242")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Instances("BriviNex.EasyOpcUAFactory.UABrowseParametersInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Instances(typeof(UABrowseParameters))]
    [Designable]
    [SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase")]
    [Description("Specifies which nodes will be returned by browsing the OPC server's address space.")]
    public partial class UABrowseParameters : Parameters, _UABrowseParameters, IXmlSerializable
    {
        /// <summary>
        ///   The "include subtypes" default value, defined as <c>true</c>.
        /// </summary>
        public const bool DefaultIncludeSubtypes = true;

        /// <summary>
        ///   The "NodeClasses" parameter default value, defined as
        ///   <see cref="EasyOpc.UA.AddressSpace.UANodeClass.All"/>.
        /// </summary>
        public const UANodeClass DefaultNodeClasses = UANodeClass.All;

        // Follows the data-contract default namespace form, the fixed prefix plus the CLR
        // namespace, so XML produced here lines up with that used by DataContractSerializer for
        // this type.
        private const string XmlNs = "http://schemas.datacontract.org/2004/07/BriviNex.EasyOpc.UA";

        /// <summary>
        ///   Initializes a new instance of the <see cref="UABrowseParameters"/>
        ///   class with default settings.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UABrowseParameters()
        {
            // The properties are assigned here, not through field initializers. The setters are
            // virtual-callable, hence the CA2214 suppression.
            IncludeSubtypes = DefaultIncludeSubtypes;
            NodeClasses = DefaultNodeClasses;
            // Each new instance gets its own reference type set from the getter, never a shared
            // one.
            ReferenceTypeIds = DefaultReferenceTypeIds;
        }

        /// <summary>
        ///   Initializes a new instance of the <see cref="UABrowseParameters"/> class
        ///   as a copy of the specified instance.
        /// </summary>
        /// <param name="browseParameters">
        ///   The instance to copy.
        /// </param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public UABrowseParameters([NotNull] UABrowseParameters browseParameters)
            : this(browseParameters.NodeClasses, new List<UANodeId>(browseParameters.ReferenceTypeIds), browseParameters.IncludeSubtypes)
        {
            ContractUtils.RequiresNotNull(browseParameters, nameof(browseParameters));
        }

        /// <summary>
        ///   Initializes a new instance of the <see cref="UABrowseParameters"/>
        ///   class with the specified node classes.
        /// </summary>
        /// <param name="nodeClasses">
        ///   The node classes.
        /// </param>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UABrowseParameters(UANodeClass nodeClasses)
            : this()
        {
            // Chains to the default constructor so IncludeSubtypes and ReferenceTypeIds take their
            // defaults; only NodeClasses is overridden.
            NodeClasses = nodeClasses;
        }

        // --- Factories ---------------------------------------------------------------

        /// <summary>
        ///   Returns a new instance with the "NodeClasses" property set to
        ///   <see cref="UANodeClass.DataVariable"/>.
        /// </summary>
        [NotNull]
        public static UABrowseParameters DataNodes
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UABrowseParameters>();

                // Combines two flags, so the result includes both data variables and objects.
                return From(UANodeClass.DataVariable | UANodeClass.Object);
            }
        }

        /// <summary>
        ///   Returns a new instance with the "NodeClasses" property set to
        ///   <see cref="UANodeClass.DataVariable"/>.
        /// </summary>
        [NotNull]
        public static UABrowseParameters DataVariables
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UABrowseParameters>();

                // Like the other presets, this returns a new instance on every access, so callers
                // may modify it freely.
                return From(UANodeClass.DataVariable);
            }
        }

        /// <summary>
        ///   Returns a new instance with default settings.
        /// </summary>
        [NotNull]
        public static UABrowseParameters Default
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UABrowseParameters>();

                // Each access yields a separate instance. Changing it does not affect later uses
                // of Default.
                return new UABrowseParameters();
            }
        }

        /// <summary>
        ///   The value of the "ReferenceTypeIds" parameter set as default in an instance of
        ///   the <see cref="UABrowseParameters"/> class.
        /// </summary>
        [NotNull]
        public static UANodeIdSet DefaultReferenceTypeIds
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UANodeIdSet>();

                // A new set is built on each call, so a caller that changes the returned set, or
                // an instance that was given it, cannot alter the default seen by others.
                return new UANodeIdSet {UAReferenceTypeIds.HierarchicalReferences};
            }
        }

        /// <summary>
        ///   Returns a new instance with the "NodeClasses" property set to
        ///   <see cref="UANodeClass.Method"/>.
        /// </summary>
        [NotNull]
        public static UABrowseParameters Methods
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UABrowseParameters>();

                return From(UANodeClass.Method);
            }
        }

        /// <summary>
        ///   Returns a new instance with the "NodeClasses" property set to
        ///   <see cref="UANodeClass.Object"/>.
        /// </summary>
        [NotNull]
        public static UABrowseParameters Objects
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UABrowseParameters>();

                return From(UANodeClass.Object);
            }
        }

        /// <summary>
        ///   Returns a new instance with the "NodeClasses" property set to
        ///   <see cref="UANodeClass.Variable"/>.
        /// </summary>
        [NotNull]
        public static UABrowseParameters Properties
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UABrowseParameters>();

                return From(UANodeClass.Variable);
            }
        }

        /// <summary>
        ///   Returns a new instance with the "NodeClasses" property set to
        ///   <see cref="UANodeClass.Variable"/>.
        /// </summary>
        [NotNull]
        public static UABrowseParameters Variables
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UABrowseParameters>();

                return From(UANodeClass.Variable);
            }
        }

        // --- Operators ---------------------------------------------------------------

        /// <summary>
        ///  A comparison operator which calls the <see cref="Object.Equals(object, object)"/>
        ///  method. Can be used for cases when at least one of the values can be <c>null</c>.
        /// </summary>
        public static bool operator ==([CanBeNull] UABrowseParameters left, [CanBeNull] UABrowseParameters right)
        {
            // Either side may be null. Object.Equals returns true for two nulls and false for one,
            // and calls the override only when both are non-null.
            return Equals(left, right);
        }

        /// <summary>
        ///  A comparison operator which calls the complement of the
        ///  <see cref="Object.Equals(object, object)"/> method. Can be used for cases when at
        ///  least one of the values can be <c>null</c>.
        /// </summary>
        public static bool operator !=([CanBeNull] UABrowseParameters left, [CanBeNull] UABrowseParameters right)
        {
            return !Equals(left, right);
        }

        /// <summary>
        ///   <para>
        ///     Gets the value which determines whether subtypes of the specified reference type
        ///     should be returned by the browsing.
        ///   </para>
        ///   <para>
        ///     Supports invalid values for testing purposes.
        ///   </para>
        /// </summary>
        [ValidValue(true)]
        [DefaultValue(DefaultIncludeSubtypes)]
        [Description("Determines whether subtypes of the specified reference type should be returned by the browsing.")]
        [PropertyBehavior(hasSetter: true)]
        [ValidValue(false)]
        public bool IncludeSubtypes { get; set; }

        /// <summary>
        ///   Gets or sets the UABrowse "NodeClasses" parameter, which specifies
        ///   which node classes will be returned by the browsing.
        /// </summary>
        [ValidValues(typeof(UANodeClass))]
        [Description("Specifies which node classes will be returned by the browsing.")]
        [PropertyBehavior(hasSetter: true)]
        [Editor("BriviNex.BaseLib.Design.FlagsEnumEditor, BriviNex.BaseLibDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
        public UANodeClass NodeClasses { get; set; }

        /// <summary>
        ///   Gets or sets the UABrowse "ReferenceTypeIds" parameter, which specifies
        ///   which reference types setting will be returned by the browsing.
        /// </summary>
        [ValidValues(typeof(UANodeIdSet))]
        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        [InvalidValue((string) null, typeof(ArgumentNullException))]
        [Description("Specifies which node classes will be returned by the browsing.")]
        [PropertyBehavior(hasSetter: true)]
        [SuppressMessage("BriviNex.VSI", "CX5205:ResetRequiresPublicSetter")]
        public UANodeIdSet ReferenceTypeIds { get; set; }

        /// <summary>
        ///   The method copies the specified instance into
        ///   this instance.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public void CombineWith([NotNull] UABrowseParameters other)
        {
            ContractUtils.RequiresNotNull(other, nameof(other));
        }

        /// <summary>
        ///   Determines whether the specified object is
        ///   deep-equivalent to this instance.
        /// </summary>
        /// <param name="obj">
        ///   An object to compare with this instance.
        /// </param>
        public override bool Equals(object obj)
        {
            // A null argument is never equal. The static operators rely on Object.Equals(object,
            // object) for the case where both sides are null.
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Requires the exact same runtime type, not just assignability. This keeps the
            // comparison symmetric when a derived instance is compared with a base one.
            if (obj.GetType() != GetType()) return false;
            return Equals((UABrowseParameters) obj);
        }

        /// <summary>
        ///   Returns a hash code for this instance, appropriate for use in hashing algorithms
        ///   and data structures like a hash table.
        /// </summary>
        /// <returns>
        ///   A hash code for this instance.
        /// </returns>
        public override int GetHashCode()
        {
            unchecked
            {
                // Both parts are order-independent, so this hash agrees with Equals, which
                // compares NodeClasses and ReferenceTypeIds as a set. The ids are sorted first so
                // two sets holding the same ids in different order hash alike. With unchecked, the
                // multiply may overflow and wrap instead of throwing. For example, NodeClasses
                // with value 3 gives 3*397 = 1191, which is then XORed with the hash of the sorted
                // ids.
                return ((int) NodeClasses*397) ^ (ReferenceTypeIds.OrderBy(id => id).HashCodeOfElements());
            }
        }

        // --- IXmlSerializable implementation -----------------------------------------

        /// <summary>
        ///   For IXmlSerializable support
        /// </summary>
        public XmlSchema GetSchema()
        {
            return null;
        }

        /// <summary>
        ///   For IXmlSerializable support
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        public void ReadXml(XmlReader reader)
        {
            // Skips any XML declaration, comments and whitespace so that the reader sits on the
            // wrapper element. ReadStartElement would fail on anything else.
            reader.MoveToContent();
            // Consumes the wrapper start tag before the content is read. The matching
            // ReadEndElement must come after, or the reader is left inside the element for the
            // caller.
            if (reader.IsEmptyElement) { reader.Read(); return; }
            reader.ReadStartElement();
            ReadXmlElement(reader);
            reader.ReadEndElement();
        }

        /// <summary>
        ///   For IXmlSerializable support
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        public void WriteXml(XmlWriter writer)
        {
            // Only the content is written here. With IXmlSerializable the serializer itself writes
            // the enclosing element, which ReadXml consumes with ReadStartElement and
            // ReadEndElement.
            WriteXmlElement(writer);
        }


        // === _UABrowseParameters interface implementation ===========================

        /// <summary>
        ///   _UABrowseParameters.DisplayString
        /// </summary>
        string _UABrowseParameters.DisplayString => ToString();

        /// <summary>
        ///   _UABrowseParameters.StandardName
        /// </summary>
        string _UABrowseParameters.StandardName
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<string>();

                // Forwards to the base class's interface implementation, so both COM interfaces
                // share a single StandardName value.
                return ((_Parameters) this).StandardName;
            }
            set { ((_Parameters) this).StandardName = value; }
        }

        /// <summary>
        ///   IParameters.CombineWith
        /// </summary>
        void _UABrowseParameters.CombineWith(object other)
        {
            // A non-null argument of another type throws InvalidCastException here. A null
            // argument passes the cast and reaches the null check in CombineWith.
            CombineWith((UABrowseParameters) other);
        }

        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected bool Equals([NotNull] UABrowseParameters other)
        {
            ContractUtils.RequiresNotNull(other, nameof(other));

            // SetEquals ignores order and duplicates, so {A, B} equals {B, A}. This must stay in
            // step with GetHashCode.
            return NodeClasses == other.NodeClasses && IncludeSubtypes == other.IncludeSubtypes && ReferenceTypeIds.SetEquals(other.ReferenceTypeIds);
        }

        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected virtual void ReadXmlElement([NotNull] XmlReader reader)
        {
            ContractUtils.RequiresNotNull(reader, nameof(reader));
        }

        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected virtual void WriteXmlElement([NotNull] XmlWriter writer)
        {
            ContractUtils.RequiresNotNull(writer, nameof(writer));
        }

        protected void ResetNodeClasses()
        {
            NodeClasses = DefaultNodeClasses;
        }

        // The ShouldSerialize prefix is picked up by name by the component model and
        // XmlSerializer. It returns false only when the value equals the default, so defaults are
        // not persisted.
        protected bool ShouldSerializeNodeClasses()
        {
            return NodeClasses != DefaultNodeClasses;
        }

        protected void ResetReferenceTypeIds()
        {
            // Assigns a newly built default set, so a reset never shares a collection with another
            // instance.
            ReferenceTypeIds = DefaultReferenceTypeIds;
        }

        protected bool ShouldSerializeReferenceTypeIds()
        {
            // Compared as a set, so a value holding the default ids in a different order still
            // counts as the default and is not persisted.
            return !ReferenceTypeIds.SetEquals(DefaultReferenceTypeIds);
        }

        // --- Private methods ---------------------------------------------------------

        /// <summary>
        ///   System.Type _UABrowseParameters.GetType()
        ///   This is workaround to make COM reflection work against System.Type; with tlbimp, the original method
        ///   returns garbage.
        /// </summary>
        System.Type _UABrowseParameters.GetType()
        {
            // base.GetType returns the runtime type of this object, the same as Object.GetType,
            // which COM callers reach through this explicit member.
            return base.GetType();
        }

        [ContractInvariantMethod]
        [UsedImplicitly]
        private void ObjectInvariant()
        {
        }


        // ReSharper restore PartialTypeWithSinglePart
#pragma warning restore 1591
    }
}
