using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Browsing;
using BriviNex.EasyOpc.UA.AddressSpace;

namespace BriviNex.EasyOpc.UA.Browsing
{
    /// <summary>
    /// UA-specific browse node.
    /// </summary>
    [TypeConverter(typeof (ExpandableObjectConverter))]
    [Designable]
    public class UANodeBrowseNode : IUANodeBrowseNode
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="endpointDescriptor">The endpoint descriptor.</param>
        /// <param name="nodeDescriptor">The node descriptor.</param>
        public UANodeBrowseNode([NotNull] UAEndpointDescriptor endpointDescriptor,
            [NotNull] UANodeDescriptor nodeDescriptor) : this(endpointDescriptor, nodeDescriptor, null)
        {
            // These checks run after the chained constructor has already assigned the fields. A
            // null argument is still rejected before the instance reaches the caller.
            Contract.Requires<ArgumentNullException>(endpointDescriptor != null, "endpointDescriptor");
            Contract.Requires<ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor");
        }

        internal UANodeBrowseNode([NotNull] UAEndpointDescriptor endpointDescriptor,
            [NotNull] UANodeElement nodeElement) : this(endpointDescriptor, nodeElement, nodeElement)
        {
        }

        private UANodeBrowseNode([NotNull] UAEndpointDescriptor endpointDescriptor,
            [NotNull] UANodeDescriptor nodeDescriptor, [CanBeNull] UANodeElement nodeElement)
        {
            this.EndpointDescriptor = endpointDescriptor;
            this.NodeDescriptor = nodeDescriptor;
            this.NodeElement = nodeElement;
        }

        [SuppressMessage("BriviNex.VSI", "CX5201:DefaultValueSupport")]
        [NotNull, Description("Gets the OPC-UA endpoint descriptor.")]
        public UAEndpointDescriptor EndpointDescriptor { get; private set; }

        /// <summary>
        /// The node descriptor.
        /// </summary>
        [NotNull, Description("Gets the OPC-UA node descriptor."),
         SuppressMessage("BriviNex.VSI", "CX5201:DefaultValueSupport")]
        public UANodeDescriptor NodeDescriptor { get; private set; }

        /// <summary>
        /// The node element.
        /// </summary>
        /// <remarks>
        /// This is <c>null</c> if the node descriptor was explicitly set.
        /// </remarks>
        [CanBeNull, DefaultValue(null), Description("Gets the information about the OPC-UA node.")]
        public UANodeElement NodeElement { get; private set; }

        /// <summary>
        /// Checks two UA node browse nodes for equality.
        /// </summary>
        /// <param name="other">The other UANodeBrowseNode to compare to.</param>
        /// <returns>The result of the comparison.</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected bool Equals([NotNull] UANodeBrowseNode other)
        {
            Contract.Requires<ArgumentNullException>(other != null, "other");
            return (EndpointDescriptor.Equals(other.EndpointDescriptor) &&
                    Equals(NodeElement, other.NodeElement) &&
                    NodeDescriptor.Equals(other.NodeDescriptor));
        }

        /// <summary>
        /// Determines whether the specified objects are equal.
        /// </summary>
        /// <param name="left">The left input.</param>
        /// <param name="right">The right input.</param>
        /// <returns>The result of the operation.</returns>
        public static bool operator ==([CanBeNull] UANodeBrowseNode left, [CanBeNull] UANodeBrowseNode right)
        {
            // Inside this class, Equals with two arguments resolves to the static Object.Equals,
            // not to the protected overload. Null operands are therefore handled without
            // recursion.
            return Equals(left, right);
        }

        /// <summary>
        /// Determines whether the specified objects are not equal.
        /// </summary>
        /// <param name="left">The left input.</param>
        /// <param name="right">The right input.</param>
        /// <returns>The result of the operation.</returns>
        public static bool operator !=([CanBeNull] UANodeBrowseNode left, [CanBeNull] UANodeBrowseNode right)
        {
            return !Equals(left, right);
        }

        /// <summary>
        /// Determines whether the specified <see cref="object" /> is equal to this instance.
        /// </summary>
        /// <param name="obj">The <see cref="object" /> to compare with this instance.</param>
        /// <returns><c>true</c> if the specified <see cref="object" /> is equal to this instance; otherwise, <c>false</c>.</returns>
        public override bool Equals([CanBeNull] object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != GetType()) return false;
            return Equals((UANodeBrowseNode) obj);
        }

        /// <summary>
        /// Serves as a hash function for a particular type. <see cref="object.GetHashCode" /> is suitable for use in
        /// hashing algorithms and data structures like a hash table.
        /// </summary>
        /// <returns>A hash code for the current object.</returns>
        public override int GetHashCode()
        {
            unchecked
            {
                var result = EndpointDescriptor.GetHashCode();
                // Hashing the element keeps nodes that are equal hashing the same. The multiplier
                // 397 is applied inside an unchecked block so that overflow wraps instead of
                // throwing.
                result = (result*397) ^ (NodeElement != null ? NodeElement.GetHashCode() : 0);
                result = (result*397) ^ (NodeDescriptor.GetHashCode());
                return result;
            }
        }

        /// <summary>
        /// Returns a string representation of this node.
        /// </summary>
        /// <returns>A string representation of this node.</returns>
        public override string ToString()
        {
            return NodeDescriptor.ToString();
        }
    }
}
