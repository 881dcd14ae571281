using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.EasyOpc.DataAccess.AddressSpace;

namespace BriviNex.EasyOpc.DataAccess.Browsing
{
    /// <summary>
    /// Defines values for a node in the OPC-DA address space.
    /// </summary>
    [Designable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class DANodeBrowseNode : IDANodeBrowseNode
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DANodeBrowseNode"/> class.
        /// </summary>
        /// <param name="serverDescriptor">The OPC server descriptor.</param>
        /// <param name="nodeDescriptor">The OPC-DA node descriptor.</param>
        /// <exception cref="ArgumentNullException"><paramref name="serverDescriptor"/> is <b>null</b>.</exception>
        /// <exception cref="ArgumentNullException"><paramref name="nodeDescriptor"/> is <b>null</b>.</exception>
        public DANodeBrowseNode([NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor)
            : this(serverDescriptor, nodeDescriptor, null)
        {
            // This constructor body runs after the chained constructor, which already rejects the
            // same nulls, so these checks are never reached with a null argument.
            if (ReferenceEquals(serverDescriptor, null))
                throw new ArgumentNullException(nameof(serverDescriptor), "value can not be a null reference (Nothing in Visual Basic)");
            if (ReferenceEquals(nodeDescriptor, null))
                throw new ArgumentNullException(nameof(nodeDescriptor), "value can not be a null reference (Nothing in Visual Basic)");
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DANodeBrowseNode"/> class.
        /// </summary>
        /// <param name="serverDescriptor">The OPC server descriptor.</param>
        /// <param name="nodeDescriptor">The OPC-DA node descriptor.</param>
        /// <param name="nodeElement">The <see cref="DANodeElement"/> object for the node.</param>
        /// <exception cref="ArgumentNullException"><paramref name="serverDescriptor"/> is <b>null</b>.</exception>
        /// <exception cref="ArgumentNullException"><paramref name="nodeDescriptor"/> is <b>null</b>.</exception>
        public DANodeBrowseNode([NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor, [CanBeNull] DANodeElement nodeElement)
        {
            if (ReferenceEquals(serverDescriptor, null))
                throw new ArgumentNullException(nameof(serverDescriptor), "value can not be a null reference (Nothing in Visual Basic)");
            if (ReferenceEquals(nodeDescriptor, null))
                throw new ArgumentNullException(nameof(nodeDescriptor), "value can not be a null reference (Nothing in Visual Basic)");

            ServerDescriptor = serverDescriptor;
            NodeDescriptor = nodeDescriptor;
            // A null NodeElement is allowed; Equals and GetHashCode treat it as a valid value.
            NodeElement = nodeElement;
        }

        
        /// <summary>
        /// Equality operator.
        /// </summary>
        /// <param name="left">Left operand.</param>
        /// <param name="right">Right operand.</param>
        /// <returns><b>true</b> if the specified operands are equal, <b>false</b> otherwise.</returns>
        public static bool operator ==([CanBeNull] DANodeBrowseNode left, [CanBeNull] DANodeBrowseNode right)
        {
            // object.Equals handles null on either side, then calls the overridden Equals(object).
            return Equals(left, right);
        }

        /// <summary>
        /// Non-equality operator.
        /// </summary>
        /// <param name="left">Left operand.</param>
        /// <param name="right">Right operand.</param>
        /// <returns><b>true</b> if the specified operands are not equal, <b>false</b> otherwise.</returns>
        public static bool operator !=([CanBeNull] DANodeBrowseNode left, [CanBeNull] DANodeBrowseNode right)
        {
            return !Equals(left, right);
        }


        /// <summary>
        /// Determines whether specified object is equal to the current object.
        /// </summary>
        /// <param name="obj">The object to compare with the current object.</param>
        /// <returns>
        /// <b>true</b> if the specified object is equal to the current object; otherwise, <b>false</b>.
        /// </returns>       
        public override bool Equals([CanBeNull] object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Exact type match keeps equality symmetric between this class and any subclass.
            if (obj.GetType() != this.GetType()) return false;
            return Equals((DANodeBrowseNode)obj);
        }

        /// <summary>
        /// Serves as a hash function for this type. 
        /// </summary>
        /// <returns>
        /// A hash code for the current object.
        /// </returns>
        public override int GetHashCode()
        {
            unchecked
            {
                int result = NodeDescriptor.GetHashCode();
                // A null NodeElement contributes 0, in line with Equals treating two null elements
                // as equal.
                result = (result * 397) ^ (NodeElement != null ? NodeElement.GetHashCode() : 0);
                // Uses the same three members as the typed Equals, in any order, so equal nodes
                // always hash alike.
                result = (result * 397) ^ ServerDescriptor.GetHashCode();
                return result;
            }
        }

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>A <see cref="System.String" /> that represents this instance.</returns>
        public override string ToString()
        {
            // Shows the node descriptor only; two nodes that differ only by server or element
            // print the same.
            return NodeDescriptor.ToString();
        }

        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected bool Equals([NotNull] DANodeBrowseNode other)
        {
            // The overloaded == here goes through object.Equals and so compares without recursion;
            // a null argument throws rather than returning false.
            if (other == null)
                throw new ArgumentNullException(nameof(other), "value can not be a null reference (Nothing in Visual Basic)");

            // NodeDescriptor and ServerDescriptor are dereferenced directly because the
            // constructors never let them be null; the static Equals is used for NodeElement since
            // it can be null.
            return NodeDescriptor.Equals(other.NodeDescriptor) && Equals(NodeElement, other.NodeElement) && ServerDescriptor.Equals(other.ServerDescriptor);
        }

        /// <summary>
        /// Gets the OPC-DA node descriptor.
        /// </summary>
        [SuppressMessage("BriviNex.VSI", "CX5201:DefaultValueSupport")]
        [Description("Gets the OPC-DA node descriptor.")]
        [NotNull]
        public DANodeDescriptor NodeDescriptor { get; private set; }

        /// <summary>
        /// Gets the information about the OPC-DA node.
        /// </summary>
        [DefaultValue(null)]
        [Description("Gets the information about the OPC-DA node.")]
        [CanBeNull]
        public DANodeElement NodeElement { get; private set; }

        /// <summary>
        /// Gets the OPC server descriptor.
        /// </summary>
        [SuppressMessage("BriviNex.VSI", "CX5201:DefaultValueSupport")]
        [NotNull]
        [Description("Gets the OPC server descriptor.")]
        public ServerDescriptor ServerDescriptor { get; private set; }
    }
}
