/*
 * Constructs, converts and compares UANodeDescriptor values. Every constructor chains to the one
 * taking a node ID and a browse path, which stores both, subscribes to the node ID's change
 * notifications and marks the object constructed; the other constructors supply defaults, or new
 * UANodeId and UABrowsePath objects built from their argument. The From* methods and the implicit
 * conversions turn a null source into a null reference and pass anything else to the matching
 * constructor. The defaults and Null build a fresh instance on each read, and == and != handle
 * references and nulls before deferring to Equals.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.EasyOpc.UA.AddressSpace;

namespace BriviNex.EasyOpc.UA
{
    #region Class UANodeDescriptor

    public partial class UANodeDescriptor
    {
        #region Constructors

        /// <overloads>Initializes a new instance of the UANodeDescriptor class.</overloads>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UANodeDescriptor()
            : this(DefaultNodeId, DefaultBrowsePath)
        {
        }

        /// <summary>
        /// Initializes a new instance of the UANodeDescriptor class with the specified node ID.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UANodeDescriptor([NotNull] string expandedNodeIdText)
            : this((new UANodeId(expandedNodeIdText)))
        {
            // Interpreting the text is left to the UANodeId constructor; this body only adds the
            // non-null precondition.
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(expandedNodeIdText, nameof(expandedNodeIdText));
            Contract.EndContractBlock();
        }

        /// <summary>
        /// Initializes a new instance of the UANodeDescriptor class with the specified browse path.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UANodeDescriptor([NotNull] UABrowsePath browsePath)
            : this(DefaultNodeId, browsePath)
        {
            // Only a browse path is given, so the node ID stays at DefaultNodeId.
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(browsePath, nameof(browsePath));
            Contract.EndContractBlock();
        }

        /// <summary>
        /// Initializes a new instance of the UANodeDescriptor class with the specified node descriptor.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public UANodeDescriptor([NotNull] UANodeDescriptor nodeDescriptor)
            : this((new UANodeId(nodeDescriptor.NodeId)), (new UABrowsePath(nodeDescriptor.BrowsePath)))
        {
            // The copy gets new UANodeId and UABrowsePath objects built from the source's values,
            // so it shares neither object, nor the source's node ID subscription, with the
            // original.
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(nodeDescriptor, nameof(nodeDescriptor));
            Contract.EndContractBlock();
        }

        /// <summary>
        /// Initializes a new instance of the UANodeDescriptor class with the specified node element.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UANodeDescriptor([NotNull] IUANodeElement nodeElement)
            : this(new UANodeId(nodeElement.NodeId), new UABrowsePath(nodeElement.BrowsePath))
        {
            // Works like the copy constructor, but reads NodeId and BrowsePath from any
            // IUANodeElement and again wraps them in new objects.
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(nodeElement, nameof(nodeElement));
            Contract.EndContractBlock();
        }

        /// <summary>
        /// Initializes a new instance of the UANodeDescriptor class with the specified node ID.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UANodeDescriptor([NotNull] UANodeId nodeId)
            : this(nodeId, DefaultBrowsePath)
        {
            // Only a node ID is given, so the browse path starts as DefaultBrowsePath.
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(nodeId, nameof(nodeId));
            Contract.EndContractBlock();
        }

        /// <summary>
        /// Initializes a new instance of the UANodeDescriptor class with the specified node ID and browse path.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UANodeDescriptor([NotNull] UANodeId nodeId, [NotNull] UABrowsePath browsePath)
        {
            // This is the designated constructor: every other constructor ends here, so field
            // setup and the node ID subscription exist only in this body.
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(nodeId, nameof(nodeId));
            BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(browsePath, nameof(browsePath));
            Contract.EndContractBlock();

            // The fields take the passed objects themselves, not copies, so changes made later
            // through the caller's references are seen by this descriptor.
            _nodeId = nodeId;
            _browsePath = browsePath;
            // The fields are assigned directly rather than through the NodeId setter, so the
            // handler is attached here exactly once. _constructed is set afterwards to tell the
            // setter that a handler now exists and must be moved when the node ID is replaced.
            _nodeId.PropertyChanged += NodeIdOnPropertyChanged;
            _constructed = true;
        }

        #endregion //Constructors

        #region Default and Null Values

        /// <summary>The string default value.</summary>
        public const string DefaultAsString = "";

        /// <summary>The <see cref="BrowsePath"/> default value.</summary>
        [NotNull]
        public static UABrowsePath DefaultBrowsePath
        {
            get
            {
                BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.EnsuresNotNullResult<BriviNex.EasyOpc.UA.AddressSpace.UABrowsePath>();
                // Returns a new object on each read, so a caller that mutates the returned default
                // cannot change what later reads return.
                return new UABrowsePath();
            }
        }

        /// <summary>The <see cref="HasBrowsePath"/> default value.</summary>
        public const bool DefaultHasBrowsePath = false;

        /// <summary>The <see cref="HasNodeId"/> default value.</summary>
        public const bool DefaultHasNodeId = false;

        /// <summary>The <see cref="NodeId"/> default value.</summary>
        [NotNull]
        public static UANodeId DefaultNodeId
        {
            get
            {
                BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.EnsuresNotNullResult<BriviNex.EasyOpc.UA.AddressSpace.UANodeId>();
                // Also returns a fresh object on each read, for the same reason.
                return new UANodeId();
            }
        }

        /// <summary>Native (null) value of the UANodeDescriptor class.</summary>
        [NotNull]
        public static UANodeDescriptor Null
        {
            get
            {
                BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.EnsuresNotNullResult<BriviNex.EasyOpc.UA.UANodeDescriptor>();
                // Built by the parameterless constructor, so it holds DefaultNodeId and
                // DefaultBrowsePath; whether its IsNull reports true depends on those defaults'
                // own IsNull.
                return new UANodeDescriptor();
            }
        }

        #endregion //Default and Null Values

        #region Operator Overloads

        /// <summary>
        /// The order of the tests matters. The reference test returns true for two nulls or for the
        /// same object. The null test then prevents calling Equals on a null left operand. Only two
        /// distinct non-null instances reach Equals, which also requires the same runtime type.
        /// </summary>
        public static bool operator ==(
            [CanBeNull] UANodeDescriptor left, [CanBeNull] UANodeDescriptor right)
        {
            // Reference equal?
            if (object.ReferenceEquals(left, right))
                return true;
            // Would call the reference equality operator which we can't... but, are any null?
            if (object.ReferenceEquals(left, null) || object.ReferenceEquals(right, null))
                return false;
            // Call Equals
            return left.Equals(right);
        }

        public static bool operator !=(
            [CanBeNull] UANodeDescriptor left, [CanBeNull] UANodeDescriptor right)
        {
            // Defined through == so that the two operators cannot disagree.
            return (!(left == right));
        }

        // For implicit casting and assignment:

        [CanBeNull]
        public static implicit operator UANodeDescriptor([CanBeNull] string expandedNodeIdText)
        {
            // Goes through FromString, so a null string converts to a null descriptor instead of
            // failing the constructor's precondition.
            return FromString(expandedNodeIdText);
        }

        [CanBeNull]
        public static implicit operator UANodeDescriptor([CanBeNull] UABrowsePath browsePath)
        {
            return FromUABrowsePath(browsePath);
        }

        /// <summary>
        /// This conversion accepts the concrete UANodeElement, while FromUANodeElement takes the
        /// IUANodeElement interface.
        /// </summary>
        [CanBeNull]
        public static implicit operator UANodeDescriptor([CanBeNull] UANodeElement nodeElement)
        {
            return FromUANodeElement(nodeElement);
        }

        [CanBeNull]
        public static implicit operator UANodeDescriptor([CanBeNull] UANodeId nodeId)
        {
            return FromUANodeId(nodeId);
        }

        #endregion //Operator Overloads

        #region Conversions

        [SuppressMessage("Microsoft.Interoperability", "CA1407:AvoidStaticMembersInComVisibleTypes")]
        [CanBeNull]
        public static UANodeDescriptor FromString(
            [CanBeNull] string expandedNodeIdText)
        {
            // Only null is filtered out; an empty or any other string still goes to the
            // constructor, where UANodeId deals with it.
            if (expandedNodeIdText == null)
                return null;
            return new UANodeDescriptor(expandedNodeIdText);
        }

        [SuppressMessage("Microsoft.Interoperability", "CA1407:AvoidStaticMembersInComVisibleTypes")]
        [CanBeNull]
        public static UANodeDescriptor FromUABrowsePath(
            [CanBeNull] UABrowsePath browsePath)
        {
            // Null in gives null out; otherwise the descriptor gets this browse path together with
            // the default node ID.
            if (browsePath == (UABrowsePath) null)
                return null;
            return new UANodeDescriptor(browsePath);
        }

        [SuppressMessage("Microsoft.Interoperability", "CA1407:AvoidStaticMembersInComVisibleTypes")]
        [CanBeNull]
        public static UANodeDescriptor FromUANodeElement(
            [CanBeNull] IUANodeElement nodeElement)
        {
            // Null in gives null out; otherwise both parts are copied into new objects by the node
            // element constructor.
            if (nodeElement == null)
                return null;
            return new UANodeDescriptor(nodeElement);
        }

        [SuppressMessage("Microsoft.Interoperability", "CA1407:AvoidStaticMembersInComVisibleTypes")]
        [CanBeNull]
        public static UANodeDescriptor FromUANodeId(
            [CanBeNull] UANodeId nodeId)
        {
            // Null in gives null out; otherwise the descriptor gets this node ID together with the
            // default browse path.
            if (nodeId == (UANodeId) null)
                return null;
            return new UANodeDescriptor(nodeId);
        }

        #endregion //Conversions
    }

    #endregion //Class UANodeDescriptor
}
