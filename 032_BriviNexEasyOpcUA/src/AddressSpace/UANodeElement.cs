using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using JetBrains.Annotations;
using BriviNex.EasyOpc.UA.Parsing;
namespace BriviNex.EasyOpc.UA.AddressSpace
{
    // Describes one node found while browsing, together with how it was reached (reference type
    // and direction) and its browse path. Equality is by value across all eight properties.
    [Serializable]
    [BriviNex.BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [BriviNex.BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [BriviNex.BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.Runtime.InteropServices.ComDefaultInterface(typeof(_UANodeElement))]
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.ComponentModel.Description("Contains information gathered about a node in OPC server's address space.")]
    [BriviNex.BaseLib.Annotations.Designable]
    [System.Runtime.InteropServices.Guid("EF28FB7A-CF19-4288-ACC3-5A87085D7ECC")]
    [BriviNex.BaseLib.Testing.Instances("BriviNex.EasyOpcUAFactory.AddressSpace.UANodeElementInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [BriviNex.BaseLib.Testing.Instances(typeof(UANodeElement))]
    [BriviNex.BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [BriviNex.BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [BriviNex.BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [BriviNex.BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [BriviNex.BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [BriviNex.BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public class UANodeElement : _UANodeElement, IUANodeElement
    {
        //---------------------------------------------------------------------
        // Public constants and read-only fields
        //---------------------------------------------------------------------
        public const bool DefaultIsForward = false;

        // The NotNull fields are the ones the contract invariant checks; BrowsePath is an
        // auto-property and is not part of that invariant.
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

        //---------------------------------------------------------------------
        // Construction
        //---------------------------------------------------------------------
        /// <summary>
        /// Initializes a new instance.
        /// </summary>
        /// <remarks>This constructor is needed for XML serialization and for PropertyGrid.</remarks>
        public UANodeElement() : this(UANodeId.Null)
        { }

        /// <summary>
        /// Initializes a new instance by copying from a different instance.
        /// </summary>
        /// <param name="nodeElement">The node element to copy from.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public UANodeElement([NotNull] IUANodeElement nodeElement)
            : this(new UANodeId(nodeElement.NodeId), nodeElement.NodeClass, new UAQualifiedName(nodeElement.BrowseName),
                BriviNex.BaseLib.Utilities.ObjectUtilities.PassThroughNonNull(nodeElement.DisplayName, "nodeElement.DisplayName"),
                new UANodeId(nodeElement.TypeDefinition), new UANodeId(nodeElement.ReferenceTypeId),
                nodeElement.IsForward, new UABrowsePath(nodeElement.BrowsePath))
        {
            // The base initializer dereferences nodeElement and its properties before these checks
            // run, so null input fails in that initializer instead of through these contracts.
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(nodeElement, "nodeElement");
            // Each member is copied through a new instance (display name excepted), so the new
            // element shares no NodeId, name or path objects with the source.
            System.Diagnostics.Contracts.Contract.Requires<ArgumentException>(nodeElement.NodeId != null);
            System.Diagnostics.Contracts.Contract.Requires<ArgumentException>(nodeElement.BrowseName != null);
            System.Diagnostics.Contracts.Contract.Requires<ArgumentException>(nodeElement.DisplayName != null);
            System.Diagnostics.Contracts.Contract.Requires<ArgumentException>(nodeElement.TypeDefinition != null);
            System.Diagnostics.Contracts.Contract.Requires<ArgumentException>(nodeElement.ReferenceTypeId != null);
            System.Diagnostics.Contracts.Contract.Requires<ArgumentException>(nodeElement.BrowsePath != null);
        }

        /// <summary>
        /// Initializes a new instance.
        /// </summary>
        /// <param name="nodeId">Node Id of the node.</param>
        public UANodeElement([NotNull] UANodeId nodeId)
            : this(nodeId, UANodeClass.None, UAQualifiedName.Null, "", UANodeId.Null)
        {
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(nodeId, "nodeId");
        }

        /// <summary>
        /// Initializes a new instance.
        /// </summary>
        /// <param name="nodeId">Node Id of the node.</param>
        /// <param name="nodeClass">Class of the node.</param>
        /// <param name="browseName">Browse name of the node (this string is intended for programmatic use).</param>
        /// <param name="displayName">Display name of the node (this string is localized and intended to be human readable).</param>
        /// <param name="typeDefinition">Type Id of the type of this node.</param>
        public UANodeElement([NotNull] UANodeId nodeId, UANodeClass nodeClass, [NotNull] UAQualifiedName browseName,
            [NotNull] string displayName, [NotNull] UANodeId typeDefinition)
            : this(nodeId, nodeClass, browseName, displayName, typeDefinition, UANodeId.Null, false, UABrowsePath.Null)
        {
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(nodeId, "nodeId");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(browseName, "browseName");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(displayName, "displayName");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(typeDefinition, "typeDefinition");
        }

        /// <summary>
        /// Initializes a new instance.
        /// </summary>
        /// <param name="nodeId">Node Id of the node.</param>
        /// <param name="nodeClass">Class of the node.</param>
        /// <param name="browseName">Browse name of the node (this string is intended for programmatic use).</param>
        /// <param name="displayName">Display name of the node (this string is localized and intended to be human readable).</param>
        /// <param name="typeDefinition">Type Id of the type of this node.</param>
        /// <param name="referenceTypeId">Reference type that has been used to reach the node.</param>
        /// <param name="isForward">True if the node has been reached by following a forward reference.</param>
        public UANodeElement([NotNull] UANodeId nodeId, UANodeClass nodeClass, [NotNull] UAQualifiedName browseName,
            [NotNull] string displayName, [NotNull] UANodeId typeDefinition, [NotNull] UANodeId referenceTypeId, bool isForward)
            : this(nodeId, nodeClass, browseName, displayName, typeDefinition, referenceTypeId, isForward, UABrowsePath.Null)
        {
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(nodeId, "nodeId");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(browseName, "browseName");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(displayName, "displayName");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(typeDefinition, "typeDefinition");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(referenceTypeId, "referenceTypeId");
        }

        /// <summary>
        /// Initializes a new instance.
        /// </summary>
        /// <param name="nodeId">Node Id of the node.</param>
        /// <param name="nodeClass">Class of the node.</param>
        /// <param name="browseName">Browse name of the node (this string is intended for programmatic use).</param>
        /// <param name="displayName">Display name of the node (this string is localized and intended to be human readable).</param>
        /// <param name="typeDefinition">Type Id of the type of this node.</param>
        /// <param name="referenceTypeId">Reference type that has been used to reach the node.</param>
        /// <param name="isForward">True if the node has been reached by following a forward reference.</param>
        /// <param name="browsePath">String identifying the location the OPC-UA node in the address space.</param>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UANodeElement([NotNull] UANodeId nodeId, UANodeClass nodeClass, [NotNull] UAQualifiedName browseName,
            [NotNull] string displayName, [NotNull] UANodeId typeDefinition, [NotNull] UANodeId referenceTypeId,
            bool isForward, [NotNull] UABrowsePath browsePath)
        {
            // This is the only constructor that assigns fields; every other overload chains here,
            // so all of the non-null rules are enforced in one place.
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(nodeId, "nodeId");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(browseName, "browseName");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(displayName, "displayName");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(typeDefinition, "typeDefinition");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(referenceTypeId, "referenceTypeId");
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(browsePath, "browsePath");
            // These assignments go through the public setters, which are non-sealed members of a
            // non-sealed class (hence the CA2214 suppression); a derived class that overrides them
            // would run before its own constructor.
            this.NodeId = nodeId;
            this.NodeClass = nodeClass;
            this.BrowseName = browseName;
            this.DisplayName = displayName;
            this.TypeDefinition = typeDefinition;
            this.ReferenceTypeId = referenceTypeId;
            this.IsForward = isForward;
            this.BrowsePath = browsePath;
        }

        //---------------------------------------------------------------------
        // Public properties
        //---------------------------------------------------------------------
        /// <summary>
        /// Browse name of the node (this string is intended for programmatic use).
        /// </summary>
        [BriviNex.BaseLib.Testing.InvalidValue(null, typeof(ArgumentNullException))]
        [BriviNex.BaseLib.Testing.ValidValues(typeof(UAQualifiedName))]
        [BriviNex.BaseLib.Testing.ValidValues("BriviNex.EasyOpcUAFactory.AddressSpace.UAQualifiedNameInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [System.ComponentModel.DefaultValue(typeof(UAQualifiedName), "")]
        [System.ComponentModel.Description("Browse name of the node (this string is intended for programmatic use).")]
        [BriviNex.BaseLib.Testing.PropertyBehavior(true)]
        public UAQualifiedName BrowseName
        {
            get { return _browseName; }
            // Unlike DisplayName, this setter does no null check, so keeping the non-null
            // invariant is up to the caller.
            set { _browseName = value; }
        }

        /// <summary>
        /// Specifies the browse path for the OPC-UA node.
        /// </summary>
        [System.ComponentModel.DefaultValue(typeof(UABrowsePath), "")]
        [BriviNex.BaseLib.Testing.ValidValues("BriviNex.EasyOpcUAFactory.AddressSpace.UABrowsePathInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [BriviNex.BaseLib.Testing.ValidValues(typeof(UABrowsePath))]
        [System.ComponentModel.Description("Specifies the browse path for the OPC-UA node.")]
        [BriviNex.BaseLib.Testing.InvalidValue(null, typeof(ArgumentNullException))]
        [BriviNex.BaseLib.Testing.PropertyBehavior(true)]
        public UABrowsePath BrowsePath { get; set; }

        /// <summary>
        /// Node Id of this node.
        /// </summary>
        [BriviNex.BaseLib.Testing.InvalidValue(null, typeof(ArgumentNullException))]
        [BriviNex.BaseLib.Testing.ValidValues("BriviNex.EasyOpcUAFactory.AddressSpace.UANodeIdInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [System.ComponentModel.DefaultValue(typeof(UANodeId), "")]
        [System.ComponentModel.Description("Node Id of this node.")]
        [BriviNex.BaseLib.Testing.ValidValues(typeof(UANodeId))]
        [BriviNex.BaseLib.Testing.PropertyBehavior(true)]
        public UANodeId NodeId
        {
            get { return _nodeId; }
            set { _nodeId = value; }
        }

        /// <summary>
        /// The node has been reached by following a forward reference.
        /// </summary>
        [System.ComponentModel.Category("Classification")]
        [System.ComponentModel.DefaultValue(DefaultIsForward)]
        [System.ComponentModel.Description("The node has been reached by following a forward reference.")]
        [BriviNex.BaseLib.Testing.PropertyBehavior(true)]
        public bool IsForward { get; set; }

        /// <summary>
        /// The display name of the node (this string is localized and intended to be human readable).
        /// </summary>
        [BriviNex.BaseLib.Testing.InvalidValue(null, typeof(ArgumentNullException))]
        [System.ComponentModel.DefaultValue("")]
        [System.ComponentModel.Description("The display name of the node (this string is localized and intended to be human readable).")]
        [BriviNex.BaseLib.Testing.PropertyBehavior(true)]
        public string DisplayName
        {
            get { return _displayName; }
            set
            {
                // DisplayName is the only setter that rejects null; the COM-facing setter turns
                // null into "" so COM callers never hit this check.
                BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(value, "value");
                _displayName = value;
            }
        }

        /// <summary>
        /// The class of the node.
        /// </summary>
        [System.ComponentModel.DefaultValue(UANodeClass.None)]
        [System.ComponentModel.Description("The class of the node.")]
        [BriviNex.BaseLib.Testing.PropertyBehavior(true)]
        public UANodeClass NodeClass { get; set; }

        /// <summary>
        /// Type Id of the reference that was used to reach the node.
        /// </summary>
        [BriviNex.BaseLib.Testing.InvalidValue(null, typeof(ArgumentNullException))]
        [BriviNex.BaseLib.Testing.ValidValues("BriviNex.EasyOpcUAFactory.AddressSpace.UANodeIdInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [System.ComponentModel.DefaultValue(typeof(UANodeId), "")]
        [System.ComponentModel.Description("Type Id of the reference that was used to reach the node.")]
        [BriviNex.BaseLib.Testing.ValidValues(typeof(UANodeId))]
        [BriviNex.BaseLib.Testing.PropertyBehavior(true)]
        public UANodeId ReferenceTypeId
        {
            get { return _referenceTypeId; }
            set { _referenceTypeId = value; }
        }

        /// <summary>
        /// Type Id of the type of this node.
        /// </summary>
        [BriviNex.BaseLib.Testing.InvalidValue(null, typeof(ArgumentNullException))]
        [BriviNex.BaseLib.Testing.ValidValues("BriviNex.EasyOpcUAFactory.AddressSpace.UANodeIdInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [System.ComponentModel.DefaultValue(typeof(UANodeId), "")]
        [System.ComponentModel.Description("Type Id of the type of this node.")]
        [BriviNex.BaseLib.Testing.ValidValues(typeof(UANodeId))]
        [BriviNex.BaseLib.Testing.PropertyBehavior(true)]
        public UANodeId TypeDefinition
        {
            get { return _typeDefinition; }
            set { _typeDefinition = value; }
        }

        //---------------------------------------------------------------------
        // Operators
        //---------------------------------------------------------------------
        public static bool operator ==([CanBeNull] UANodeElement left, [CanBeNull] UANodeElement right)
        {
            // The static Equals(object, object) handles null on either side, then calls the
            // virtual Equals(object) below.
            return Equals(left, right);
        }

        public static bool operator !=([CanBeNull] UANodeElement left, [CanBeNull] UANodeElement right)
        {
            return !Equals(left, right);
        }

        //---------------------------------------------------------------------
        // Overridden methods
        //---------------------------------------------------------------------
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
                return false;
            if (ReferenceEquals(this, obj))
                return true;
            // An exact type match is required, so a derived instance never equals a base instance
            // even when every property is the same.
            if (obj.GetType() != this.GetType())
                return false;
            return Equals((UANodeElement) obj);
        }

        // The hash XORs the same eight properties that equality compares, so equal elements get
        // equal hashes. The elements are mutable, so an element that is changed while it is a
        // dictionary key or in a hash set cannot be found again. Because XOR is used, equal hashes
        // of two different fields cancel each other out.
        public override int GetHashCode()
        {
            return this.BrowseName.GetHashCode() ^ this.NodeId.GetHashCode() ^ this.IsForward.GetHashCode() ^ this.DisplayName.GetHashCode() ^ this.NodeClass.GetHashCode() ^ this.ReferenceTypeId.GetHashCode() ^ this.TypeDefinition.GetHashCode() ^ this.BrowsePath.GetHashCode();
        }

        [NotNull]
        public override string ToString()
        {
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.EnsuresNotNullResult<string>();
            // The display text includes the class, display name, reference type, type definition
            // and reference direction, on top of the default format.
            return NodeIdFormatter.FormatElement(this,
                NodeFormatOptions.Default | NodeFormatOptions.IncludeClass | NodeFormatOptions.IncludeDisplayName | NodeFormatOptions.IncludeReferenceType |
                NodeFormatOptions.IncludeTypeDefinition | NodeFormatOptions.IncludeReferenceDirection);
        }

        /// <summary>
        ///  Converts a <see cref="UANodeElement"/> to a <see cref="UANodeDescriptor"/>.
        /// </summary>
        [System.ComponentModel.Description("Converts a UANodeElement to a node descriptor.")]
        [SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId="CheckSpelling_UANodeElement")]
        public UANodeDescriptor ToUANodeDescriptor()
        {
            // The descriptor keeps only NodeId and BrowsePath; the names, class, type and
            // reference information are dropped.
            return new UANodeDescriptor(this.NodeId, this.BrowsePath);
        }

        //---------------------------------------------------------------------
        // Explicit implementation of the _UANodeElement interface
        //---------------------------------------------------------------------
        string _UANodeElement.DisplayString { get { return this.ToString(); } }

        // COM callers may pass null; it is stored as "" to keep the display name non-null.
        string _UANodeElement.DisplayName { get { return this.DisplayName; } set { this.DisplayName = value ?? ""; } }

        //---------------------------------------------------------------------
        // Protected methods
        //---------------------------------------------------------------------
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected bool Equals([NotNull] UANodeElement other)
        {
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(other, "other");
            // This compares the same set of properties that GetHashCode combines; add or remove a
            // property in both places together.
            return Equals(this.BrowseName, other.BrowseName) && Equals(this.NodeId, other.NodeId)
                && this.IsForward.Equals(other.IsForward) && Equals(this.DisplayName, other.DisplayName)
                && Equals(this.NodeClass, other.NodeClass)
                && Equals(this.ReferenceTypeId, other.ReferenceTypeId) && Equals(this.TypeDefinition, other.TypeDefinition)
                && Equals(this.BrowsePath, other.BrowsePath);
        }

        //---------------------------------------------------------------------
        // Diagnostics
        //---------------------------------------------------------------------

        [System.Diagnostics.Contracts.ContractInvariantMethod]
        [UsedImplicitly]
        private void ObjectInvariant()
        {
            System.Diagnostics.Contracts.Contract.Invariant(this._browseName != null);
            System.Diagnostics.Contracts.Contract.Invariant(this._displayName != null);
            System.Diagnostics.Contracts.Contract.Invariant(this._nodeId != null);
            System.Diagnostics.Contracts.Contract.Invariant(this._referenceTypeId != null);
            System.Diagnostics.Contracts.Contract.Invariant(this._typeDefinition != null);
        }

        // COM clients reach the runtime type through this explicit member.
        Type _UANodeElement.GetType() { return this.GetType(); }

    }
}
