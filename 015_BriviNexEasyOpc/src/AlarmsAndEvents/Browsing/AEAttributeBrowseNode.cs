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
    /// Structure that serves as a discovery tree node, representing an OPC-A&amp;E attribute.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Designable]
    [Facet(@"BriviNex.EasyOpc.AlarmsAndEvents.Forms.Browsing.AEAttributeBrowseNodeContent, BriviNex.EasyOpcClassicForms, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409"
        , typeof(BriviNex.BaseLib.IContent), "{A1DB0591-3E22-43A2-A072-2B76C04BE0C0}")]
    public class AEAttributeBrowseNode : IAECategoryBrowseNode
    {
        #region Constructors & Destructor

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="serverDescriptor">OPC server descriptor.</param>
        /// <param name="categoryId">Event category ID.</param>
        /// <param name="attributeId">Attribute ID.</param>
        public AEAttributeBrowseNode([NotNull] ServerDescriptor serverDescriptor, long categoryId, long attributeId)
            : this(serverDescriptor, categoryId, attributeId, null)
        {
            {
                // This overload fills in no attribute details, so only the server descriptor needs
                // checking here. The private constructor it chains to does no null checks of its
                // own.
                Contract.Requires<ArgumentNullException>(serverDescriptor != null, "serverDescriptor"); // 1
            }
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="serverDescriptor">OPC server descriptor.</param>
        /// <param name="categoryId">Event category ID.</param>
        /// <param name="attributeElement">Details about the attribute.</param>
        internal AEAttributeBrowseNode([NotNull] ServerDescriptor serverDescriptor, long categoryId, [NotNull] AEAttributeElement attributeElement)
            : this(serverDescriptor, categoryId, attributeElement.AttributeId, attributeElement)
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="serverDescriptor">OPC server descriptor.</param>
        /// <param name="categoryId">Event category ID.</param>
        /// <param name="attributeId">Attribute ID.</param>
        /// <param name="attributeElement">Details about the attribute.</param>
        private AEAttributeBrowseNode([NotNull] ServerDescriptor serverDescriptor, long categoryId, long attributeId, [CanBeNull] AEAttributeElement attributeElement)
        {
            // All four values are set once here. Their setters are private, so the node cannot
            // change after construction, and its hash code stays stable while it sits in a hash
            // set or dictionary.
            this.ServerDescriptor = serverDescriptor;
            this.CategoryId = categoryId;
            this.AttributeId = attributeId;
            // This may be null when the node was built from IDs alone. Equality and hashing both
            // treat null as a value of its own, so a node with details never equals one without.
            this.AttributeElement = attributeElement;
        }

        #endregion

        #region Public Overloaded Operators

        /// <summary>
        /// Compares two AEAttributeBrowseNode instances for value equality.
        /// </summary>
        /// <param name="left">The left operand.</param>
        /// <param name="right">The right operand.</param>
        /// <returns>true if the operands are equal by value; otherwise, false.</returns>
        public static bool operator ==([CanBeNull] AEAttributeBrowseNode left, [CanBeNull] AEAttributeBrowseNode right)
        {
            // This goes through the static object.Equals. It returns true when both sides are
            // null, false when only one is null, and otherwise calls the virtual Equals below. The
            // operator therefore never throws on null operands.
            return Equals(left, right);
        }
        /// <summary>
        /// Compares two AEAttributeBrowseNode instances for value inequality.
        /// </summary>
        /// <param name="left">The left operand.</param>
        /// <param name="right">The right operand.</param>
        /// <returns>true if the operands are not equal by value; otherwise, false.</returns>
        public static bool operator !=([CanBeNull] AEAttributeBrowseNode left, [CanBeNull] AEAttributeBrowseNode right)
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
            // Null is never equal to an instance. Checking it first lets the cast and the typed
            // Equals assume a non-null argument.
            if (ReferenceEquals(null, obj))
                return false;
            // Same-reference shortcut. It skips the field-by-field comparison when a node is
            // compared with itself.
            if (ReferenceEquals(this, obj))
                return true;
            // An exact type match is required rather than "is". This keeps Equals symmetric if a
            // subclass adds fields, because a base node and a derived node never compare equal.
            if (obj.GetType() != GetType())
                return false;
            // The cast is safe because the type check above guarantees obj is exactly this type.
            return Equals((AEAttributeBrowseNode) obj);
        }

        /// <summary>
        /// Returns the hash code for this instance.
        /// </summary>
        /// <returns>System.Int32.</returns>
        public override int GetHashCode()
        {
            unchecked
            {
                // Each step multiplies the running result by the odd constant 397 and XORs in the
                // next field. Field order therefore affects the result. Overflow wraps silently
                // inside unchecked.
                int result = ServerDescriptor.GetHashCode();
                result = (result * 397) ^ CategoryId.GetHashCode();
                result = (result * 397) ^ AttributeId.GetHashCode();
                // A null AttributeElement contributes 0. This matches Equals, which treats two
                // null elements as equal.
                result = (result * 397) ^ (AttributeElement != null ? AttributeElement.GetHashCode() : 0);
                return result;
            }
        }

        /// <summary>
        /// Returns the attribute ID of this instance as a string.
        /// </summary>
        /// <returns>System.String, containing the attribute ID.</returns>
        public override string ToString()
        {
            // Formats with the current culture. The displayed text may differ between locales, but
            // it is only used for display and never parsed back.
            return AttributeId.ToString(System.Globalization.CultureInfo.CurrentCulture);
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// OPC server descriptor.
        /// </summary>
        [NotNull]
        [Description("Gets the OPC server descriptor.")]
        [SuppressMessage("BriviNex.VSI", "CX5201:DefaultValueSupport")]
        public ServerDescriptor ServerDescriptor { get; private set; }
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
        /// Attribute ID.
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
        [Description("Gets the event attribute ID.")]
        public long AttributeId { get; private set; }
        /// <summary>
        /// Details about the attribute.
        /// </summary>
        [CanBeNull]
        [DefaultValue(null)]
        [Description("Gets the information about the OPC-A&amp;E attribute.")]
        public AEAttributeElement AttributeElement { get; private set; }
        /// <summary>
        /// Category information, if known, <c>null</c> otherwise
        /// </summary>
        [DefaultValue(null)]
        [Description("Gets the information about the OPC-A&amp;E category.")]
        public AECategoryElement CategoryElement
        {
            get
            {
                return null;
            }
        }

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
        protected bool Equals([NotNull] AEAttributeBrowseNode other)
        {
            {
                Contract.Requires<ArgumentNullException>(other != null, "other"); // 1
            }

            // These are the same four fields that GetHashCode uses, so equal nodes always hash
            // alike. AttributeElement goes through the static Equals because either side may be
            // null.
            return ((
                ServerDescriptor.Equals(other.ServerDescriptor))
                && (CategoryId == other.CategoryId)
                && (AttributeId == other.AttributeId)
                && (Equals(AttributeElement, other.AttributeElement))
            );
        }

        #endregion
    }
}
