using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Contracts;
using BriviNex.BaseLib.Utilities;

namespace BriviNex.EasyOpc.UA
{
    ///<summary>
    /// Represents a simplified OPC-UA Node stored within Tree.
    ///</summary>
    /// 
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Designable]
    public partial class UANodeElement
    {
        // ------------------------------------------------------------
        #region Default values

        /// <summary>
        /// The default value for the corresponding property.
        /// </summary>
        public const bool DefaultIsForward = false;

        #endregion
        // ------------------------------------------------------------
        #region Construction and destruction

        ///<summary>
        /// Initializes a new instance of this class.
        ///</summary>
        public UANodeElement() :
            this(UANodeId.Null)
        {
        }

        /// <summary>
        /// Initializes a new instance of this class with given data.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public UANodeElement([NotNull] UANodeElement nodeElement) :
            this(
            new UANodeId(nodeElement.NodeId),
            nodeElement.NodeClass,
            new UAQualifiedName(nodeElement.BrowseName),
            ObjectUtilities.PassThroughNonNull(nodeElement.DisplayName, "nodeElement.DisplayName"),
            new UANodeId(nodeElement.TypeDefinition),
            new UANodeId(nodeElement.ReferenceTypeId),
            nodeElement.IsForward,
            new UABrowsePath(nodeElement.BrowsePath)
            )
        {
            // These checks run only after the chained constructor has already read every property
            // of nodeElement, so a null argument fails there first with a NullReferenceException
            // rather than with this contract's exception.
            ContractUtils.RequiresNotNull(nodeElement, "nodeElement");
            // Each property must be non-null because the chained call copies NodeId, BrowseName,
            // TypeDefinition, ReferenceTypeId and BrowsePath into new instances and passes
            // DisplayName through a non-null check.
            Contract.Requires<ArgumentException>(nodeElement.NodeId != null);
            Contract.Requires<ArgumentException>(nodeElement.BrowseName != null);
            Contract.Requires<ArgumentException>(nodeElement.DisplayName != null);
            Contract.Requires<ArgumentException>(nodeElement.TypeDefinition != null);
            Contract.Requires<ArgumentException>(nodeElement.ReferenceTypeId != null);
            Contract.Requires<ArgumentException>(nodeElement.BrowsePath != null);
        }

        /// <summary>
        /// Initializes a new instance of this class with given data.
        /// </summary>
        public UANodeElement([NotNull] UANodeId nodeId) :
            this(nodeId, UANodeClass.None, UAQualifiedName.Null, "", UANodeId.Null)
        {
            // Other fields take neutral values: class None, null browse name, empty display name,
            // and null type definition, reference type and browse path.
            ContractUtils.RequiresNotNull(nodeId, "nodeId");
        }

        /// <summary>
        /// Initializes a new instance of this class with given data.
        /// </summary>
        public UANodeElement([NotNull] UANodeId nodeId, UANodeClass nodeClass,
            [NotNull] UAQualifiedName browseName, [NotNull] string displayName, [NotNull] UANodeId typeDefinition) :
            this(nodeId, nodeClass, browseName, displayName, typeDefinition, UANodeId.Null, false, UABrowsePath.Null)
        {
            // Chains with a null reference type, IsForward false and a null browse path, so the
            // element cannot be used to browse sub-elements until a path is assigned.
            ContractUtils.RequiresNotNull(nodeId, "nodeId");
            ContractUtils.RequiresNotNull(browseName, "browseName");
            ContractUtils.RequiresNotNull(displayName, "displayName");
            ContractUtils.RequiresNotNull(typeDefinition, "typeDefinition");
        }

        /// <summary>
        /// Initializes a new instance of this class with given data.
        /// </summary>
        public UANodeElement([NotNull] UANodeId nodeId, UANodeClass nodeClass,
            [NotNull] UAQualifiedName browseName, [NotNull] string displayName, [NotNull] UANodeId typeDefinition,
            [NotNull] UANodeId referenceTypeId, bool isForward) :
            this(nodeId, nodeClass, browseName, displayName, typeDefinition, referenceTypeId, isForward, UABrowsePath.Null)
        {
            // Only the browse path is defaulted here, to the null browse path.
            ContractUtils.RequiresNotNull(nodeId, "nodeId");
            ContractUtils.RequiresNotNull(browseName, "browseName");
            ContractUtils.RequiresNotNull(displayName, "displayName");
            ContractUtils.RequiresNotNull(typeDefinition, "typeDefinition");
            ContractUtils.RequiresNotNull(referenceTypeId, "referenceTypeId");
        }

        /// <summary>
        /// Initializes a new instance of this class with given data.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UANodeElement([NotNull] UANodeId nodeId, UANodeClass nodeClass,
            [NotNull] UAQualifiedName browseName, [NotNull] string displayName, [NotNull] UANodeId typeDefinition,
            [NotNull] UANodeId referenceTypeId, bool isForward, [NotNull] UABrowsePath browsePath)
        {
            // All reference-typed properties are non-null from this point; the object invariant
            // relies on it and hashing and equality dereference them without checks.
            ContractUtils.RequiresNotNull(nodeId, "nodeId");
            ContractUtils.RequiresNotNull(browseName, "browseName");
            ContractUtils.RequiresNotNull(displayName, "displayName");
            ContractUtils.RequiresNotNull(typeDefinition, "typeDefinition");
            ContractUtils.RequiresNotNull(referenceTypeId, "referenceTypeId");
            ContractUtils.RequiresNotNull(browsePath, "browsePath");

            // The given objects are stored as they are, so a caller that changes one of them
            // afterwards also changes this element.
            this.NodeId = nodeId;
            this.NodeClass = nodeClass;
            this.BrowseName = browseName;
            this.DisplayName = displayName;
            this.TypeDefinition = typeDefinition;
            this.ReferenceTypeId = referenceTypeId;
            this.IsForward = isForward;
            this.BrowsePath = browsePath;
        }

        #endregion
        // ------------------------------------------------------------
        #region Public properties

        /// <summary>
        /// Browse name of the node (this string is intended for programmatic use).
        /// </summary>
        [Description("Browse name of the node (this string is intended for programmatic use).")]
        [NotNull]
        public UAQualifiedName BrowseName { get; set; }

        /// <summary>
        /// Specifies the browse path for the OPC-UA node.
        /// </summary>
        /// <value>
        /// Null, which is the default value, means that the element has not yet been assigned a browse path,
        /// which is needed for browsing sub-elements.
        /// </value>
        [DefaultValue(null)]
        [Description("Specifies the browse path for the OPC-UA node.")]
        [NotNull]
        public UABrowsePath BrowsePath { get; set; }

        /// <summary>
        /// Node Id of this node.
        /// </summary>
        [Description("Node Id of this node.")]
        [NotNull]
        public UANodeId NodeId { get; set; }

        /// <summary>
        /// The node has been reached by following a forward reference.
        /// </summary>
        [Description("The node has been reached by following a forward reference.")]
        [Category("Classification")]
        [DefaultValue(false)]
        public bool IsForward { get; set; }

        /// <summary>
        /// The display name of the node (this string is localized and intended to be human readable).
        /// </summary>
        [Description("The display name of the node (this string is localized and intended to be human readable).")]
        [NotNull]
        public string DisplayName { get; set; }

        /// <summary>
        /// The class of the node.
        /// </summary>
        [Description("The class of the node.")]
        public UANodeClass NodeClass { get; set; }

        /// <summary>
        /// Type Id of the reference that was used to reach the node.
        /// </summary>
        [Description("Type Id of the reference that was used to reach the node.")]
        [NotNull]
        public UANodeId ReferenceTypeId { get; set; }

        /// <summary>
        /// Type Id of the type of this node.
        /// </summary>
        [Description("Type Id of the type of this node.")]
        [NotNull]
        public UANodeId TypeDefinition { get; set; }

        #endregion
        // ------------------------------------------------------------
        #region Operators

        ///<summary>
        /// Determines whether the two specified Node Elements are equal.
        ///</summary>
        public static bool operator ==([CanBeNull] UANodeElement left, [CanBeNull] UANodeElement right)
        {
            // Goes through object.Equals, which handles nulls and same references, then calls the
            // virtual Equals, so two nulls are equal and one null is not.
            return Equals(left, right);
        }

        ///<summary>
        /// Determines whether the two NodeElements are not equal.
        ///</summary>
        public static bool operator !=([CanBeNull] UANodeElement left, [CanBeNull] UANodeElement right)
        {
            return !Equals(left, right);
        }

        #endregion
        // ------------------------------------------------------------
        #region General

        ///<summary>
        /// Determines whether the specified object is equal to this instance.
        ///</summary>
        public override bool Equals([CanBeNull] object obj)
        {
            // The exact runtime type must match, so a derived element never equals a base element
            // even with the same data.
            if (ReferenceEquals(null, obj)) { return false; }
            if (ReferenceEquals(this, obj)) { return true; }
            if (obj.GetType() != this.GetType()) { return false; }
            return Equals((UANodeElement)obj);
        }

        ///<summary>
        /// Returns a hash code for this instance.
        ///</summary>
        public override int GetHashCode()
        {
            // DisplayName and NodeClass are left out, as in Equals.
            return
                BrowseName.GetHashCode() ^ NodeId.GetHashCode() ^ IsForward.GetHashCode() ^
                ReferenceTypeId.GetHashCode() ^ TypeDefinition.GetHashCode() ^ BrowsePath.GetHashCode();
        }

        /// <summary>
        /// The text lists NodeId, BrowseName, the quoted DisplayName, ReferenceTypeId and
        /// IsForward, in that order, and leaves out class, type definition and path.
        /// </summary>
        [NotNull]
        public override string ToString()
        {
            ContractUtils.EnsuresNotNullResult<string>();

            return $"{this.GetType()}: {string.Join(", ", NodeId, BrowseName, Quote(DisplayName), ReferenceTypeId, IsForward)}";
        }

        ///<summary>
        /// Determines whether the specified object is equal to this instance.
        ///</summary>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected bool Equals([NotNull] UANodeElement other)
        {
            // Compares through the members' == operators, so the result depends on how those types
            // define equality.
            ContractUtils.RequiresNotNull(other, "other");

            // We will skip the display name and node class in test of equality, since they
            // can differ on the same Browse Name
            return
                BrowseName == other.BrowseName &&
                NodeId == other.NodeId &&
                IsForward == other.IsForward &&
                ReferenceTypeId == other.ReferenceTypeId &&
                TypeDefinition == other.TypeDefinition &&
                BrowsePath == other.BrowsePath;
        }

        /// <summary>
        /// Code Contracts checks these after each public member; a property setter given null
        /// breaks the invariant.
        /// </summary>
        [UsedImplicitly]
        [ContractInvariantMethod]
        private void ObjectInvariant()
        {
            Contract.Invariant(NodeId != null);
            Contract.Invariant(BrowseName != null);
            Contract.Invariant(DisplayName != null);
            Contract.Invariant(ReferenceTypeId != null);
            Contract.Invariant(TypeDefinition != null);
            Contract.Invariant(BrowsePath != null);
        }

        #endregion
    }
}
