namespace BriviNex.EasyOpc.AlarmsAndEvents.Browsing
{
    #region Using Directives

    using System;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Diagnostics.Contracts;

    using JetBrains.Annotations;

    using BriviNex.BaseLib.Annotations;
    using BriviNex.EasyOpc.AlarmsAndEvents.AddressSpace;
    #endregion

    /// <summary>
    /// Structure that serves as a discovery tree node, representing an OPC-A&amp;E node.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Designable]
    public class AENodeBrowseNode : IAENodeBrowseNode
    {
        #region Constructors & Destructor

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="serverDescriptor">OPC server descriptor.</param>
        /// <param name="nodeDescriptor">OPC-A&amp;E node descriptor.</param>
        public AENodeBrowseNode([NotNull] ServerDescriptor serverDescriptor, [NotNull] AENodeDescriptor nodeDescriptor)
            : this(serverDescriptor, nodeDescriptor, null)
        {
            {
                // This overload adds no node details. It delegates to the public constructor,
                // which repeats these checks.
                Contract.Requires<ArgumentNullException>(serverDescriptor != null, "serverDescriptor"); // 0
                Contract.Requires<ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor"); // 1
            }
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="serverDescriptor">OPC server descriptor.</param>
        /// <param name="nodeDescriptor">OPC-A&amp;E node descriptor.</param>
        /// <param name="nodeElement">Details about the node.</param>
        public AENodeBrowseNode([NotNull] ServerDescriptor serverDescriptor, [NotNull] AENodeDescriptor nodeDescriptor, [CanBeNull] AENodeElement nodeElement)
        {
            {
                // The checks are needed here too, because this constructor is public and callable
                // directly with null details.
                Contract.Requires<ArgumentNullException>(serverDescriptor != null, "serverDescriptor"); // 0
                Contract.Requires<ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor"); // 1
            }
            // The setters are private, so the node is fixed after construction. This keeps its
            // hash stable while it is in collections.
            this.ServerDescriptor = serverDescriptor;
            this.NodeDescriptor = nodeDescriptor;
            this.NodeElement = nodeElement;
        }

        #endregion

        #region Public Overloaded Operators

        /// <summary>
        /// Compares two AENodeBrowseNode instances for value equality.
        /// </summary>
        /// <param name="left">The left operand.</param>
        /// <param name="right">The right operand.</param>
        /// <returns>true if the operands are equal by value; otherwise, false.</returns>
        public static bool operator ==([CanBeNull] AENodeBrowseNode left, [CanBeNull] AENodeBrowseNode right)
        {
            // Static object.Equals makes the operator null-tolerant on both sides.
            return Equals(left, right);
        }
        /// <summary>
        /// Compares two AENodeBrowseNode instances for value inequality.
        /// </summary>
        /// <param name="left">The left operand.</param>
        /// <param name="right">The right operand.</param>
        /// <returns>true if the operands are not equal by value; otherwise, false.</returns>
        public static bool operator !=([CanBeNull] AENodeBrowseNode left, [CanBeNull] AENodeBrowseNode right)
        {
            return !Equals(left, right);
        }

        #endregion

        #region Public Overriding Methods

        /// <summary>
        /// Indicates whether this instance and a specified object are equal.
        /// </summary>
        /// <param name="obj">The object to compare.</param>
        /// <returns>true if obj and this instance are the same type and represent the same value; otherwise, false.</returns>
        public override bool Equals([CanBeNull] object obj)
        {
            // Null never matches, so the typed Equals can assume a non-null argument.
            if (ReferenceEquals(null, obj))
                return false;
            if (ReferenceEquals(this, obj))
                return true;
            // An exact type match keeps Equals symmetric across subclasses.
            if (obj.GetType() != GetType())
                return false;
            return Equals((AENodeBrowseNode) obj);
        }

        /// <summary>
        /// Returns the hash code for this instance.
        /// </summary>
        /// <returns>System.Int32.</returns>
        public override int GetHashCode()
        {
            unchecked
            {
                // The server, the node details (0 when null) and the node descriptor are mixed
                // with the odd multiplier 397. Overflow wraps inside unchecked.
                int result = ServerDescriptor.GetHashCode();
                result = (result * 397) ^ (NodeElement != null ? NodeElement.GetHashCode() : 0);
                result = (result * 397) ^ NodeDescriptor.GetHashCode();
                return result;
            }
        }

        /// <summary>
        /// Returns the string form of the node descriptor of this instance.
        /// </summary>
        /// <returns>System.String, containing the node descriptor.</returns>
        public override string ToString()
        {
            // The text comes from the node descriptor's own ToString. That descriptor is non-null
            // because both constructors require it.
            return NodeDescriptor.ToString();
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// OPC-A&amp;E node descriptor.
        /// </summary>
        [NotNull]
        [SuppressMessage("BriviNex.VSI", "CX5201:DefaultValueSupport")]
        [Description("Gets the OPC-A&amp;E node descriptor.")]
        public AENodeDescriptor NodeDescriptor { get; private set; }
        /// <summary>
        /// Information about the node, if known, <c>null</c> otherwise
        /// </summary>
        [DefaultValue(null)]
        [CanBeNull]
        [Description("Gets the information about the OPC-A&amp;E node.")]
        public AENodeElement NodeElement { get; private set; }
        /// <summary>
        /// OPC server descriptor.
        /// </summary>
        [NotNull]
        [Description("Gets the OPC server descriptor.")]
        [SuppressMessage("BriviNex.VSI", "CX5201:DefaultValueSupport")]
        public ServerDescriptor ServerDescriptor { get; private set; }

        #endregion

        #region Protected Properties

        #endregion

        #region Public Methods

        #endregion

        #region Private Methods

        #endregion

        #region Protected Methods

        /// <summary>
        /// Indicates whether this instance and a specified object are equal.
        /// </summary>
        /// <param name="other">Object to compare.</param>
        /// <returns>true if the two are equal; otherwise, false.</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected bool Equals([NotNull] AENodeBrowseNode other)
        {
            {
                Contract.Requires<ArgumentNullException>(other != null, "other"); // 0
            }

            // The same three fields are hashed. NodeElement uses the static Equals because it may
            // be null, while the other two are guaranteed non-null by the constructors.
            return ((
                ServerDescriptor.Equals(other.ServerDescriptor))
                && (Equals(NodeElement, other.NodeElement))
                && (NodeDescriptor.Equals(other.NodeDescriptor))
            );
        }

        #endregion
    }
}
