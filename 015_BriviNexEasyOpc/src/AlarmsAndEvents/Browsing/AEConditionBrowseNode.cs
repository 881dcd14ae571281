namespace BriviNex.EasyOpc.AlarmsAndEvents.Browsing
{
    #region Using Directives

    using System;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Diagnostics.Contracts;

    using JetBrains.Annotations;

    using BriviNex.BaseLib.Annotations;
    using BriviNex.BaseLib.Facets;
    using BriviNex.BaseLib.Testing;
    using BriviNex.EasyOpc.AlarmsAndEvents.AddressSpace;
    #endregion

    /// <summary>
    /// Structure that serves as a discovery tree node, representing an OPC-A&amp;E condition.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Designable]
    [Facet(@"BriviNex.EasyOpc.AlarmsAndEvents.Forms.Browsing.AEConditionBrowseNodeContent, BriviNex.EasyOpcClassicForms, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409"
        , typeof(BriviNex.BaseLib.IContent), "{A1DB0591-3E22-43A2-A072-2B76C04BE0C0}")]
    public class AEConditionBrowseNode
    {
        #region Constructors & Destructor

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="serverDescriptor">OPC server descriptor.</param>
        /// <param name="categoryId">Event category ID.</param>
        /// <param name="name">(Condition) name.</param>
        public AEConditionBrowseNode([NotNull] ServerDescriptor serverDescriptor, long categoryId, [NotNull] string name)
            : this(serverDescriptor, categoryId, null, name, null)
        {
            {
                // A node built by name and category has no node descriptor and no condition
                // details. Both are passed on as null.
                Contract.Requires<ArgumentNullException>(serverDescriptor != null, "serverDescriptor"); // 1
                Contract.Requires<ArgumentNullException>(name != null, "name"); // 2
            }
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="serverDescriptor">OPC server descriptor.</param>
        /// <param name="nodeDescriptor">OPC-A&amp;E node descriptor.</param>
        /// <param name="name">(Condition) name.</param>
        public AEConditionBrowseNode([NotNull] ServerDescriptor serverDescriptor, [NotNull] AENodeDescriptor nodeDescriptor, [NotNull] string name)
            : this(serverDescriptor, -1, nodeDescriptor, name, null)
        {
            {
                // When the node is identified by a node descriptor, the category ID is stored as
                // -1 instead of a real category. Equality and hashing include that -1 like any
                // other value.
                Contract.Requires<ArgumentNullException>(serverDescriptor != null, "serverDescriptor"); // 1
                Contract.Requires<ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor"); // 2
                Contract.Requires<ArgumentNullException>(name != null, "name"); // 3
            }
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="serverDescriptor">OPC server descriptor.</param>
        /// <param name="categoryId">Event category ID.</param>
        /// <param name="conditionElement">Details about the condition.</param>
        internal AEConditionBrowseNode([NotNull] ServerDescriptor serverDescriptor, long categoryId, [NotNull] AEConditionElement conditionElement)
            : this(serverDescriptor, categoryId, null, conditionElement.Name, conditionElement)
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="serverDescriptor">OPC server descriptor.</param>
        /// <param name="nodeDescriptor">OPC-A&amp;E node descriptor.</param>
        /// <param name="conditionElement">Details about the condition.</param>
        internal AEConditionBrowseNode([NotNull] ServerDescriptor serverDescriptor, [CanBeNull] AENodeDescriptor nodeDescriptor, [NotNull] AEConditionElement conditionElement)
            : this(serverDescriptor, -1, nodeDescriptor, conditionElement.Name, conditionElement)
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="serverDescriptor">OPC server descriptor.</param>
        /// <param name="categoryId">Event category ID.</param>
        /// <param name="nodeDescriptor">OPC-A&amp;E node descriptor.</param>
        /// <param name="name">(Condition) name.</param>
        /// <param name="conditionElement">Details about the condition.</param>
        private AEConditionBrowseNode([NotNull] ServerDescriptor serverDescriptor, long categoryId, [CanBeNull] AENodeDescriptor nodeDescriptor, [NotNull] string name,
            [CanBeNull] AEConditionElement conditionElement)
        {
            // Every constructor funnels into this one. The setters are private, so all five values
            // stay fixed afterwards.
            this.ServerDescriptor = serverDescriptor;
            this.CategoryId = categoryId;
            this.NodeDescriptor = nodeDescriptor;
            this.Name = name;
            this.ConditionElement = conditionElement;
        }

        #endregion

        #region Public Overloaded Operators

        /// <summary>
        /// Compares two AEConditionBrowseNode instances for value equality.
        /// </summary>
        /// <param name="left">The left operand.</param>
        /// <param name="right">The right operand.</param>
        /// <returns>true if the operands are equal by value; otherwise, false.</returns>
        public static bool operator ==([CanBeNull] AEConditionBrowseNode left, [CanBeNull] AEConditionBrowseNode right)
        {
            // Static object.Equals returns true for two nulls and false for one null, and
            // otherwise defers to the virtual Equals.
            return Equals(left, right);
        }
        /// <summary>
        /// Compares two AEConditionBrowseNode instances for value inequality.
        /// </summary>
        /// <param name="left">The left operand.</param>
        /// <param name="right">The right operand.</param>
        /// <returns>true if the operands are not equal by value; otherwise, false.</returns>
        public static bool operator !=([CanBeNull] AEConditionBrowseNode left, [CanBeNull] AEConditionBrowseNode right)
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
            // Null never matches, so the typed comparison can assume a non-null argument.
            if (ReferenceEquals(null, obj))
                return false;
            if (ReferenceEquals(this, obj))
                return true;
            // An exact type match is required so Equals stays symmetric across subclasses.
            if (obj.GetType() != GetType())
                return false;
            return Equals((AEConditionBrowseNode) obj);
        }

        /// <summary>
        /// Returns the hash code for this instance.
        /// </summary>
        /// <returns>System.Int32.</returns>
        public override int GetHashCode()
        {
            unchecked
            {
                // Fields are mixed in the order category ID, condition details, name, server, then
                // node descriptor. Each step multiplies by 397 and XORs. Overflow wraps inside
                // unchecked.
                int result = CategoryId.GetHashCode();
                result = (result * 397) ^ (ConditionElement != null ? ConditionElement.GetHashCode() : 0);
                // Name is never null here, because the public constructors require it and the
                // others take it from the condition details.
                result = (result * 397) ^ Name.GetHashCode();
                result = (result * 397) ^ ServerDescriptor.GetHashCode();
                // A null node descriptor leaves the result unchanged rather than folding in 0.
                // Nodes without a descriptor therefore hash the same as after the server step.
                result = (NodeDescriptor == null) ? (result) : ((result * 397) ^ NodeDescriptor.GetHashCode());
                return result;
            }
        }

        /// <summary>
        /// Returns the (condition) name of this instance.
        /// </summary>
        /// <returns>System.String, containing the (condition) name.</returns>
        public override string ToString()
        {
            // The tree shows the condition by its name, which is never null after construction.
            return Name;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Event category ID.
        /// </summary>
        [ValidValue(0L)]
        [ValidValue(1L)]
        [ValidValue(1000L)]
        [ValidValue(99999999L)]
        [ValidValue((long)UInt32.MaxValue - 1)]
        [ValidValue((long)UInt32.MaxValue)]
        [InvalidValue(-1, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(-2000, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(long.MinValue, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(int.MinValue, typeof(ArgumentOutOfRangeException))]
        [InvalidValue((long)UInt32.MaxValue + 1, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(long.MaxValue, typeof(ArgumentOutOfRangeException))]
        [SuppressMessage("BriviNex.VSI", "CX5201:DefaultValueSupport")]
        [Description("Gets the event category ID.")]
        public long CategoryId { get; private set; }
        /// <summary>
        /// Information about the condition, if known, <c>null</c> otherwise
        /// </summary>
        [CanBeNull]
        [DefaultValue(null)]
        [Description("Gets the information about the OPC-A&amp;E condition.")]
        public AEConditionElement ConditionElement { get; private set; }
        /// <summary>
        /// The (condition) name.
        /// </summary>
        [NotNull]
        [Description("Gets the (condition) name.")]
        [SuppressMessage("BriviNex.VSI", "CX5201:DefaultValueSupport")]
        public string Name { get; private set; }
        /// <summary>
        /// OPC-A&amp;E node descriptor, if available; <c>null</c> otherwise.
        /// </summary>
        [Description("Gets the OPC-A&amp;E node descriptor.")]
        [CanBeNull]
        [DefaultValue(null)]
        public AENodeDescriptor NodeDescriptor { get; private set; }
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

        #region Protected Methods

        /// <summary>
        /// Indicates whether this instance and a specified object are equal.
        /// </summary>
        /// <param name="other">Object to compare.</param>
        /// <returns>
        /// true if the two are equal; otherwise, false.</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected bool Equals([NotNull] AEConditionBrowseNode other)
        {
            {
                Contract.Requires<ArgumentNullException>(other != null, "other"); // 1
            }

            // All five comparisons run before the result is combined, so there is no
            // short-circuit. Each one must be safe on its own, which is why the nullable condition
            // details go through the static Equals.
            var categoryIdMatches = (CategoryId == other.CategoryId);
            var conditionElementMatches = Equals(ConditionElement, other.ConditionElement);
            var nameMatches = string.Equals(Name, other.Name);
            var serverDescriptorMatches = ServerDescriptor.Equals(other.ServerDescriptor);
            var nodeDescriptorMatches = NodeDescriptor == other.NodeDescriptor;

            return (
                categoryIdMatches
                && conditionElementMatches
                && nameMatches
                && serverDescriptorMatches
                && nodeDescriptorMatches
            );
        }

        #endregion
    }
}
