/*
 * Holds what was learned about one node in an OPC-UA address space: its node id, node class,
 * browse name, display name, type definition, browse path, and the reference type and direction by
 * which it was reached. Every constructor ends in the eight-argument one, which assigns through
 * the property setters, so no reference member can be set to null through the constructors or
 * properties. Equals, GetHashCode and the == and != operators treat two elements as equal when
 * they have the same runtime type and all eight members match. Explicit conversions project an
 * element onto its browse path, node id, browse name or a node descriptor, and map null to null.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using BriviNex.BaseLib.Runtime.Serialization.Extensions;
using BriviNex.BaseLib.Testing;
using JetBrains.Annotations;
using System.Diagnostics.Contracts;

namespace BriviNex.EasyOpc.UA.AddressSpace
{
    #region Interface and class declaration

    /// <summary>
    /// Contains information gathered about a node in OPC server's address space.
    /// </summary>
    [Serializable]
    [Instances(typeof(UANodeElement))]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Instances("BriviNex.EasyOpcUAFactory.AddressSpace.UANodeElementInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public partial class UANodeElement : IUANodeElement
    {
        /// <summary>
        /// Default value of the <see cref="IsForward"/> property: <c>false</c>.
        /// </summary>
        public const bool DefaultIsForward = false;

        // Each field here is written only by its property setter, which rejects null; an unknown
        // value is the type's Null value, never a null reference.
        [NotNull]
        private UAQualifiedName _browseName;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [NotNull]
        private string _displayName;

        [NotNull]
        private UANodeId _nodeId;

        [NotNull]
        private UANodeId _referenceTypeId;

        [NotNull]
        private UANodeId _typeDefinition;

        // Kept non-null by its setter like the other reference fields; the constructors set it to
        // UABrowsePath.Null when no path is known.
        private UABrowsePath _browsePath;

        // Chains through the node-id constructor with UANodeId.Null, so a default element has
        // every reference member set to a Null value and an empty display name rather than null.
        public UANodeElement()
            : this(UANodeId.Null)
        {
        }

        // A copy of another node element; the node ids and the browse path are copied, not shared.
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public UANodeElement([NotNull] IUANodeElement nodeElement)
            : this(nodeElement.NodeId.Clone(), nodeElement.NodeClass, nodeElement.BrowseName, nodeElement.DisplayName,
                nodeElement.TypeDefinition.Clone(), nodeElement.ReferenceTypeId.Clone(), nodeElement.IsForward,
                new UABrowsePath(nodeElement.BrowsePath))
        {
        }

        // A node known only by its node id; the other members take their null values.
        public UANodeElement([NotNull] UANodeId nodeId)
            : this(nodeId, UANodeClass.None, UAQualifiedName.Null, "", UANodeId.Null, UANodeId.Null, false, UABrowsePath.Null)
        {
        }

        // Every other constructor ends here, and assigning through the properties rather than the
        // fields means each argument also passes its setter's null check.
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UANodeElement([NotNull] UANodeId nodeId, UANodeClass nodeClass, [NotNull] UAQualifiedName browseName, [NotNull] string displayName, [NotNull] UANodeId typeDefinition, [NotNull] UANodeId referenceTypeId, bool isForward, [NotNull] UABrowsePath browsePath)
        {
            // Arguments are checked in parameter order, so when several are null the exception
            // names the first, for example nodeId before browseName.
            Contract.Requires<ArgumentNullException>(nodeId != null, "nodeId");
            Contract.Requires<ArgumentNullException>(browseName != null, "browseName");
            Contract.Requires<ArgumentNullException>(displayName != null, "displayName");
            Contract.Requires<ArgumentNullException>(typeDefinition != null, "typeDefinition");
            Contract.Requires<ArgumentNullException>(referenceTypeId != null, "referenceTypeId");
            Contract.Requires<ArgumentNullException>(browsePath != null, "browsePath");
            // The objects are stored as given, not copied, so the element shares them with the
            // caller.
            NodeId = nodeId;
            NodeClass = nodeClass;
            BrowseName = browseName;
            DisplayName = displayName;
            TypeDefinition = typeDefinition;
            ReferenceTypeId = referenceTypeId;
            IsForward = isForward;
            BrowsePath = browsePath;
        }

        public static bool operator ==([CanBeNull] UANodeElement left, [CanBeNull] UANodeElement right)
        {
            // The static object.Equals returns true for two nulls or the same reference and false
            // when only one side is null; otherwise it calls the overridden Equals, so comparing
            // with null never throws.
            return Equals(left, right);
        }

        public static bool operator !=([CanBeNull] UANodeElement left, [CanBeNull] UANodeElement right)
        {
            return !Equals(left, right);
        }

        [CanBeNull]
        [ContractAnnotation("null => null; notnull => notnull")]
        public static explicit operator UABrowsePath([CanBeNull] UANodeElement nodeElement)
        {
            // Returns the element's own BrowsePath object; a null element converts to null instead
            // of throwing.
            return (nodeElement == null) ? null : nodeElement.BrowsePath;
        }

        [ContractAnnotation("null => null; notnull => notnull")]
        [CanBeNull]
        public static explicit operator UANodeDescriptor([CanBeNull] UANodeElement nodeElement)
        {
            // Builds a new descriptor on each conversion, through ToUANodeDescriptor.
            return (nodeElement == null) ? null : nodeElement.ToUANodeDescriptor();
        }

        [CanBeNull]
        [ContractAnnotation("null => null; notnull => notnull")]
        public static explicit operator UANodeId([CanBeNull] UANodeElement nodeElement)
        {
            // Hands back the stored node id itself, not a clone.
            return (nodeElement == null) ? null : nodeElement.NodeId;
        }

        [CanBeNull]
        [ContractAnnotation("null => null; notnull => notnull")]
        public static explicit operator UAQualifiedName([CanBeNull] UANodeElement nodeElement)
        {
            // Gives only the browse name; the display name is not carried over.
            return (nodeElement == null) ? null : nodeElement.BrowseName;
        }

        // Null throws ArgumentNullException before the field is written, so the previous name is
        // kept.
        [PropertyBehavior(true)]
        [ValidValues(typeof(UAQualifiedName))]
        [DefaultValue(typeof(UAQualifiedName), "")]
        [ValidValues("BriviNex.EasyOpcUAFactory.AddressSpace.UAQualifiedNameInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [Description("Browse name of the node (this string is intended for programmatic use).")]
        [InvalidValue(null, typeof(ArgumentNullException))]
        public UAQualifiedName BrowseName
        {
            get { return _browseName; }
            set
            {
                Contract.Requires<ArgumentNullException>(value != null, "value");
                _browseName = value;
            }
        }

        // The getter hands out the stored object, and so does the explicit UABrowsePath
        // conversion, so callers share it with the element.
        [DefaultValue(typeof(UABrowsePath), "")]
        [ValidValues("BriviNex.EasyOpcUAFactory.AddressSpace.UABrowsePathInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [ValidValues(typeof(UABrowsePath))]
        [Description("Specifies the browse path for the OPC-UA node.")]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [PropertyBehavior(true)]
        public UABrowsePath BrowsePath
        {
            get { return _browsePath; }
            set
            {
                Contract.Requires<ArgumentNullException>(value != null, "value");
                _browsePath = value;
            }
        }

        // Drives both ToString and ToUANodeDescriptor, so changing it changes the element's text
        // form and its descriptor.
        [ValidValues("BriviNex.EasyOpcUAFactory.AddressSpace.UANodeIdInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [ValidValues(typeof(UANodeId))]
        [DefaultValue(typeof(UANodeId), "")]
        [Description("Node Id of this node.")]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [PropertyBehavior(true)]
        public UANodeId NodeId
        {
            get { return _nodeId; }
            set
            {
                Contract.Requires<ArgumentNullException>(value != null, "value");
                _nodeId = value;
            }
        }

        // A plain auto-property with no check; its default of false matches DefaultIsForward and
        // is also what the node-id constructor passes.
        [PropertyBehavior(true)]
        [Description("The node has been reached by following a forward reference.")]
        [Category("Classification")]
        [DefaultValue(false)]
        public bool IsForward { get; set; }

        // Equals compares it ordinally and case-sensitively; null is rejected here, while the COM
        // interface turns null into an empty string before it calls this setter.
        [DefaultValue("")]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [PropertyBehavior(true)]
        [Description("The display name of the node (this string is localized and intended to be human readable).")]
        public string DisplayName
        {
            get { return _displayName; }
            set
            {
                Contract.Requires<ArgumentNullException>(value != null, "value");
                _displayName = value;
            }
        }

        // The setter does no check, so it accepts any enum value, including values outside the
        // named members.
        [PropertyBehavior(true)]
        [DefaultValue(UANodeClass.None)]
        [Description("The class of the node.")]
        public UANodeClass NodeClass { get; set; }

        // Together with IsForward, describes the reference used to reach the node; the node-id
        // constructor sets it to UANodeId.Null when that is unknown.
        [PropertyBehavior(true)]
        [ValidValues(typeof(UANodeId))]
        [DefaultValue(typeof(UANodeId), "")]
        [Description("Type Id of the reference that was used to reach the node.")]
        [ValidValues("BriviNex.EasyOpcUAFactory.AddressSpace.UANodeIdInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [InvalidValue(null, typeof(ArgumentNullException))]
        public UANodeId ReferenceTypeId
        {
            get { return _referenceTypeId; }
            set
            {
                Contract.Requires<ArgumentNullException>(value != null, "value");
                _referenceTypeId = value;
            }
        }

        // Rejects null like the other node-id properties, so an unknown type is held as
        // UANodeId.Null.
        [ValidValues("BriviNex.EasyOpcUAFactory.AddressSpace.UANodeIdInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [DefaultValue(typeof(UANodeId), "")]
        [Description("Type Id of the type of this node.")]
        [PropertyBehavior(true)]
        [ValidValues(typeof(UANodeId))]
        [InvalidValue(null, typeof(ArgumentNullException))]
        public UANodeId TypeDefinition
        {
            get { return _typeDefinition; }
            set
            {
                Contract.Requires<ArgumentNullException>(value != null, "value");
                _typeDefinition = value;
            }
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Requires the exact same runtime type, so an instance of a derived class never equals
            // a plain UANodeElement even when their members match, which keeps Equals symmetric.
            if (obj.GetType() != GetType()) return false;
            // The cast cannot fail after the type check; the member comparison is done by the
            // protected overload.
            return Equals((UANodeElement)obj);
        }

        public override int GetHashCode()
        {
            // XOR of the same eight members that Equals compares, so equal elements hash alike;
            // the setters keep every reference member non-null, so no null checks are needed. XOR
            // ignores order, so swapping equal-hashing values between two members, such as NodeId
            // and TypeDefinition, gives the same hash. Because every property is settable, the
            // hash changes whenever a member does.
            return BrowseName.GetHashCode() ^ NodeId.GetHashCode() ^ IsForward.GetHashCode() ^ DisplayName.GetHashCode() ^
                NodeClass.GetHashCode() ^ ReferenceTypeId.GetHashCode() ^ TypeDefinition.GetHashCode() ^ BrowsePath.GetHashCode();
        }

        [NotNull]
        public override string ToString()
        {
            // Uses only the node id, so elements that differ in other members print the same text;
            // the COM DisplayString returns this too.
            return (string)NodeId;
        }

        [Description("Converts a UANodeElement to a node descriptor.")]
        [SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId = "CheckSpelling_UANodeElement")]
        public UANodeDescriptor ToUANodeDescriptor()
        {
            // The descriptor keeps only NodeId and BrowsePath; class, names, type definition and
            // reference data are dropped.
            return new UANodeDescriptor(NodeId, BrowsePath);
        }

        // Equals(object) calls this only after its null, identity and type checks, so there other
        // is a non-null element of the same type.
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected bool Equals([NotNull] UANodeElement other)
        {
            Contract.Requires<ArgumentNullException>(other != null, "other");
            // Compares all eight members and stops at the first difference; the display name uses
            // string.Equals, which is ordinal and case-sensitive, so "Pump" and "pump" differ.
            return BrowseName.Equals(other.BrowseName)
                && BrowsePath.Equals(other.BrowsePath)
                && NodeId.Equals(other.NodeId)
                && IsForward.Equals(other.IsForward)
                && string.Equals(DisplayName, other.DisplayName)
                && NodeClass == other.NodeClass
                && ReferenceTypeId.Equals(other.ReferenceTypeId)
                && TypeDefinition.Equals(other.TypeDefinition);
        }
    }

    #endregion
}
