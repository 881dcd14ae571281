using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.EasyOpc.AlarmsAndEvents.AddressSpace;

namespace BriviNex.EasyOpc.AlarmsAndEvents.Browsing
{
    /// <summary>
    /// Browse node, representing an OPC-A&amp;E node.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Designable]
    public class AENodeBrowseNode : IAENodeBrowseNode
    {
        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="AENodeBrowseNode" /> class.
        /// </summary>
        /// <param name="serverDescriptor"> Server descriptor. </param>
        /// <param name="nodeDescriptor"> Node descriptor. </param>
        /// <exception cref="System.ArgumentNullException"> <paramref name="serverDescriptor"/> is <b>null</b>. </exception>
        /// <exception cref="System.ArgumentNullException"> <paramref name="nodeDescriptor"/> is <b>null</b>. </exception>
        public AENodeBrowseNode([NotNull] ServerDescriptor serverDescriptor, [NotNull] AENodeDescriptor nodeDescriptor)
            : this(serverDescriptor, nodeDescriptor, null)
        {
            // The node element is optional, so this constructor leaves NodeElement null. Such a
            // node is unequal to one for the same descriptor that carries an element.
            ContractUtils.RequiresNotNull(serverDescriptor, nameof(serverDescriptor));
            ContractUtils.RequiresNotNull(nodeDescriptor, nameof(nodeDescriptor));
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AENodeBrowseNode" /> class.
        /// </summary>
        /// <param name="serverDescriptor"> Server descriptor. </param>
        /// <param name="nodeDescriptor"> Node descriptor. </param>
        /// <param name="nodeElement"> Node element. </param>
        /// <exception cref="System.ArgumentNullException"> <paramref name="serverDescriptor"/> is <b>null</b>. </exception>
        /// <exception cref="System.ArgumentNullException"> <paramref name="nodeDescriptor"/> is <b>null</b>. </exception>
        public AENodeBrowseNode([NotNull] ServerDescriptor serverDescriptor, [NotNull] AENodeDescriptor nodeDescriptor, [CanBeNull] AENodeElement nodeElement)
        {
            // Both descriptors are required here, which keeps ToString and GetHashCode free to
            // dereference NodeDescriptor without a null check.
            ContractUtils.RequiresNotNull(serverDescriptor, nameof(serverDescriptor));
            ContractUtils.RequiresNotNull(nodeDescriptor, nameof(nodeDescriptor));

            // Assigned only in this constructor, so equality and the hash code stay fixed for the
            // node's lifetime.
            ServerDescriptor = serverDescriptor;
            NodeDescriptor = nodeDescriptor;
            NodeElement = nodeElement;
        }

        #endregion

        #region Operators

        /// <summary>
        /// Compares two OPC-A&amp;E node browse nodes for equality.
        /// </summary>
        /// <param name="left">The first OPC-A&amp;E node browse node.</param>
        /// <param name="right">The second OPC-A&amp;E node browse node.</param>
        /// <returns>True if values are equal; False otherwise.</returns>
        public static bool operator ==([CanBeNull] AENodeBrowseNode left, [CanBeNull] AENodeBrowseNode right)
        {
            // object.Equals deals with null operands before reaching the override, so this
            // operator never throws.
            return Equals(left, right);
        }

        /// <summary>
        /// Compares two OPC-A&amp;E node browse nodes for inequality.
        /// </summary>
        /// <param name="left">The first OPC-A&amp;E node browse node.</param>
        /// <param name="right">The second OPC-A&amp;E node browse node.</param>
        /// <returns>True if values are not equal; False otherwise.</returns>
        public static bool operator !=([CanBeNull] AENodeBrowseNode left, [CanBeNull] AENodeBrowseNode right)
        {
            return !Equals(left, right);
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <param name="obj">The object to compare with the current object.</param>
        /// <returns>
        /// True if the specified object is equal to the current object; otherwise, false.
        /// </returns>
        /// <filterpriority>2</filterpriority>
        public override bool Equals([CanBeNull] object obj)
        {
            // Null is checked before GetType dereferences obj, and self-comparison returns true
            // early.
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // An exact type match means subclasses never compare equal to this class, which keeps
            // Equals symmetric.
            if (obj.GetType() != GetType()) return false;
            return Equals((AENodeBrowseNode) obj);
        }

        /// <summary>
        /// Serves as a hash function for a particular type.
        /// </summary>
        /// <returns>
        /// A hash code for the current object.
        /// </returns>
        /// <filterpriority>2</filterpriority>
        public override int GetHashCode()
        {
            // The multiplications wrap around on overflow instead of throwing when checked
            // arithmetic is enabled.
            unchecked
            {
                // Combines the same three members as Equals, so nodes that are equal get equal
                // hashes. A null NodeElement contributes 0, giving (serverHash * 397 ^ 0) * 397 ^
                // descriptorHash.
                var hashCode = ServerDescriptor.GetHashCode();
                hashCode = (hashCode*397) ^ (NodeElement != null ? NodeElement.GetHashCode() : 0);
                hashCode = (hashCode*397) ^ (NodeDescriptor.GetHashCode());

                return hashCode;
            }
        }

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>
        /// A string that represents the current object.
        /// </returns>
        /// <filterpriority>2</filterpriority>
        public override string ToString()
        {
            // NodeDescriptor is never null by the invariant, so this call cannot throw for that
            // reason. The display text is whatever the descriptor renders.
            return NodeDescriptor.ToString();
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets the OPC-A&amp;E node descriptor.
        /// </summary>
        /// <value>
        /// The OPC-A&amp;E node descriptor.
        /// </value>
        [NotNull]
        [SuppressMessage("BriviNex.VSI", "CX5201:DefaultValueSupport")]
        [Description("Gets the OPC-A&amp;E node descriptor.")]
        public AENodeDescriptor NodeDescriptor { get; private set; }

        /// <summary>
        /// Gets the information about the OPC-A&amp;E node.
        /// </summary>
        /// <value>
        /// The information about the OPC-A&amp;E node.
        /// </value>
        [CanBeNull]
        [DefaultValue(null)]
        [Description("Gets the information about the OPC-A&amp;E node.")]
        public AENodeElement NodeElement { get; private set; }

        /// <summary>
        /// Gets the OPC server descriptor.
        /// </summary>
        /// <value>
        /// The OPC server descriptor.
        /// </value>
        [NotNull]
        [SuppressMessage("BriviNex.VSI", "CX5201:DefaultValueSupport")]
        [Description("Gets the OPC server descriptor.")]
        public ServerDescriptor ServerDescriptor { get; private set; }

        #endregion

        #region Local Methods

        /// <summary>
        /// Determines whether the specified <see cref="AENodeBrowseNode" /> is equal to this instance.
        /// </summary>
        /// <param name="other">The <see cref="AENodeBrowseNode" /> to compare with this instance.</param>
        /// <returns>
        /// <b>True</b> if the specified <see cref="AENodeBrowseNode" /> is equal to this instance; otherwise, <b>False</b>.
        /// </returns>
        /// <exception cref="System.ArgumentNullException"> <paramref name="other"/> is <b>null</b>. </exception>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected bool Equals([NotNull] AENodeBrowseNode other)
        {
            // The override and the operators exclude null before calling here, so only derived
            // classes can hit this check.
            ContractUtils.RequiresNotNull(other, nameof(other));
            // The node element takes part in equality, so the same descriptor seen with and
            // without an element yields two unequal nodes.
            return Equals(ServerDescriptor, other.ServerDescriptor)
                   && Equals(NodeDescriptor, other.NodeDescriptor)
                   && Equals(NodeElement, other.NodeElement);
        }

        #endregion

        #region ObjectInvariant

        /// <summary>
        /// Runtime contract checking verifies after each public member that both descriptors remain
        /// set.
        /// </summary>
        [ContractInvariantMethod]
        [UsedImplicitly]
        private void ObjectInvariant()
        {
            Contract.Invariant(NodeDescriptor != null);
            Contract.Invariant(ServerDescriptor != null);
        }
        #endregion
    }
}
