namespace BriviNex.EasyOpc.UA.Browsing
{
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Diagnostics.Contracts;
    using JetBrains.Annotations;
    using BriviNex.BaseLib.Annotations;
    using BriviNex.BaseLib.Diagnostics.Contracts;
    using BriviNex.EasyOpc.UA.AddressSpace;

    #region Type UANodeBrowseNode

    /// <summary>
    /// Enables browsing an OPC-UA node and its children, in a treeview-like or graph-like structure.
    /// Class <see cref="UANodeBrowseNode"/>.
    /// </summary>
    [Designable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class UANodeBrowseNode : IUANodeBrowseNode
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UANodeBrowseNode"/> class.
        /// </summary>
        public UANodeBrowseNode([NotNull] UAEndpointDescriptor endpointDescriptor,
            [NotNull] UANodeDescriptor nodeDescriptor)
            : this(endpointDescriptor, nodeDescriptor, null)
        {
            // The checks repeat the ones in the chained constructor because that constructor runs
            // first; these only restate the precondition for this overload's own contract.
            ContractUtils.RequiresNotNull(endpointDescriptor, "endpointDescriptor");
            ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UANodeBrowseNode"/> class.
        /// </summary>
        internal UANodeBrowseNode([NotNull] UAEndpointDescriptor endpointDescriptor,
            [NotNull] UANodeElement nodeElement)
            : this(endpointDescriptor, nodeElement, nodeElement)
        {
            // The same element is passed twice: a UANodeElement serves as its own node descriptor
            // and also as the fetched details, so NodeElement is non-null for nodes built this
            // way.
            ContractUtils.RequiresNotNull(endpointDescriptor, "endpointDescriptor");
            ContractUtils.RequiresNotNull(nodeElement, "nodeElement");
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UANodeBrowseNode"/> class.
        /// </summary>
        private UANodeBrowseNode([NotNull] UAEndpointDescriptor endpointDescriptor,
            [NotNull] UANodeDescriptor nodeDescriptor, [CanBeNull] UANodeElement nodeElement)
        {
            // These checks are what keep the class invariant true, since the properties have
            // private setters and are assigned only here.
            ContractUtils.RequiresNotNull(endpointDescriptor, "endpointDescriptor");
            ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");

            EndpointDescriptor = endpointDescriptor;
            NodeDescriptor = nodeDescriptor;
            // Null here means the node details were not fetched from the server; equality and
            // hashing accept null for this one property.
            NodeElement = nodeElement;
        }

        /// <summary>
        /// Equality operator.
        /// </summary>
        public static bool operator ==([CanBeNull] UANodeBrowseNode left, [CanBeNull] UANodeBrowseNode right)
        {
            // The static object.Equals handles null on either side and then calls the virtual
            // Equals, so two null operands compare equal.
            return Equals(left, right);
        }

        /// <summary>
        /// Inequality operator.
        /// </summary>
        public static bool operator !=([CanBeNull] UANodeBrowseNode left, [CanBeNull] UANodeBrowseNode right)
        {
            return !Equals(left, right);
        }

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        public override bool Equals([CanBeNull] object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Exact type match rather than "is", so a derived node never equals a base node even
            // when all three parts match, which keeps equality symmetric.
            if (obj.GetType() != GetType()) return false;
            return Equals((UANodeBrowseNode)obj);
        }

        /// <summary>
        /// Serves as a hash function for this type.
        /// </summary>
        public override int GetHashCode()
        {
            // Overflow of the multiply-and-xor is intended and must not throw in a checked build.
            unchecked
            {
                int hashCode = EndpointDescriptor.GetHashCode();
                // The hash uses the same three parts as equality, so equal nodes hash alike; a
                // missing NodeElement contributes 0.
                hashCode = (hashCode * 397) ^ (NodeElement != null ? NodeElement.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ NodeDescriptor.GetHashCode();
                return hashCode;
            }
        }

        /// <summary>
        /// Returns a string representation of the value of this instance.
        /// </summary>
        /// <returns>String representation of the value of this instance.</returns>
        public override string ToString()
        {
            // Nodes that differ only in endpoint or fetched details print the same text, so the
            // string is not a unique key.
            return NodeDescriptor.ToString();
        }

        /// <summary>
        /// Gets the OPC-UA endpoint descriptor.
        /// </summary>
        /// <value>
        /// Always non-null.
        /// </value>
        [Description("Gets the OPC-UA endpoint descriptor.")]
        [SuppressMessage("BriviNex.VSI", "CX5201:DefaultValueSupport")]
        [NotNull]
        public UAEndpointDescriptor EndpointDescriptor { get; private set; }

        /// <summary>
        /// Gets the OPC-UA node descriptor.
        /// </summary>
        /// <value>
        /// Always non-null.
        /// </value>
        [Description("Gets the OPC-UA node descriptor.")]
        [SuppressMessage("BriviNex.VSI", "CX5201:DefaultValueSupport")]
        [NotNull]
        public UANodeDescriptor NodeDescriptor { get; private set; }

        /// <summary>
        /// Gets the information about the OPC-UA node.
        /// </summary>
        /// <value>
        /// Normally non-null; null only if the result hasn&apos;t been fetched from the OPC-UA server.
        /// </value>
        [Description("Gets the information about the OPC-UA node.")]
        [DefaultValue(null)]
        [CanBeNull]
        public UANodeElement NodeElement { get; private set; }

        /// <summary>
        /// Returns a value indicating whether this instance is equal to a value of another type.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected bool Equals([NotNull] UANodeBrowseNode other)
        {
            // Callers reach this only after the null and type checks in the object overload, so
            // the check states a precondition rather than filtering input.
            ContractUtils.RequiresNotNull(other, "other");

            // A node with fetched details never equals the same endpoint and descriptor without
            // them, because NodeElement takes part in the comparison.
            bool result =
                (EndpointDescriptor.Equals(other.EndpointDescriptor)) &&
                (Equals(NodeElement, other.NodeElement)) &&
                (NodeDescriptor.Equals(other.NodeDescriptor));
            return result;
        }

        /// <summary>
        /// Checked by Code Contracts after each public member; only the two required properties are
        /// covered, because NodeElement may be null.
        /// </summary>
        [ContractInvariantMethod]
        [UsedImplicitly]
        private void ObjectInvariant()
        {
            Contract.Invariant(EndpointDescriptor != null);
            Contract.Invariant(NodeDescriptor != null);
        }
    }

    #endregion
}
