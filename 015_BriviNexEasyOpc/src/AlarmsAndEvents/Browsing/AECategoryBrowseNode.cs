namespace BriviNex.EasyOpc.AlarmsAndEvents.Browsing
{
    #region Using Directives

    using System;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Diagnostics.Contracts;

    using JetBrains.Annotations;

    using BriviNex.BaseLib.Annotations;
    using BriviNex.BaseLib.Testing;
    using BriviNex.EasyOpc.AlarmsAndEvents.AddressSpace;
    #endregion

    /// <summary>
    /// Structure that serves as a discovery tree node, representing an OPC-A&amp;E category.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Designable]
    public class AECategoryBrowseNode : IAECategoryBrowseNode
    {
        #region Constructors & Destructor

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="serverDescriptor">OPC server descriptor.</param>
        /// <param name="categoryElement">Details about the category.</param>
        public AECategoryBrowseNode([NotNull] ServerDescriptor serverDescriptor, [NotNull] AECategoryElement categoryElement)
            : this(serverDescriptor, categoryElement.CategoryId, categoryElement)
        {
            {
                Contract.Requires<ArgumentNullException>(serverDescriptor != null, "serverDescriptor"); // 1
                Contract.Requires<ArgumentNullException>(categoryElement != null, "categoryElement"); // 2
            }
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="serverDescriptor">OPC server descriptor.</param>
        /// <param name="categoryId">Event category ID.</param>
        public AECategoryBrowseNode([NotNull] ServerDescriptor serverDescriptor, long categoryId)
            : this(serverDescriptor, categoryId, null)
        {
            {
                // This overload supplies no category details. The private constructor assigns
                // without checking, so the null check happens here.
                Contract.Requires<ArgumentNullException>(serverDescriptor != null, "serverDescriptor"); // 1
            }
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="serverDescriptor">OPC server descriptor.</param>
        /// <param name="categoryId">Event category ID.</param>
        /// <param name="categoryElement">Details about the category.</param>
        private AECategoryBrowseNode([NotNull] ServerDescriptor serverDescriptor, long categoryId, [CanBeNull] AECategoryElement categoryElement)
        {
            // The setters are private, so the node is fixed after construction. This keeps its
            // hash stable in collections.
            this.ServerDescriptor = serverDescriptor;
            this.CategoryElement = categoryElement;
            this.CategoryId = categoryId;
        }

        #endregion

        #region Public Overloaded Operators

        /// <summary>
        /// Compares two AECategoryBrowseNode instances for value equality.
        /// </summary>
        /// <param name="left">The left operand.</param>
        /// <param name="right">The right operand.</param>
        /// <returns>true if the operands are equal by value; otherwise, false.</returns>
        public static bool operator ==([CanBeNull] AECategoryBrowseNode left, [CanBeNull] AECategoryBrowseNode right)
        {
            // Static object.Equals handles null on either side before it calls the virtual Equals.
            // The operator is null-tolerant.
            return Equals(left, right);
        }
        /// <summary>
        /// Compares two AECategoryBrowseNode instances for value inequality.
        /// </summary>
        /// <param name="left">The left operand.</param>
        /// <param name="right">The right operand.</param>
        /// <returns>true if the operands are not equal by value; otherwise, false.</returns>
        public static bool operator !=([CanBeNull] AECategoryBrowseNode left, [CanBeNull] AECategoryBrowseNode right)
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
            // Null never matches, so the typed Equals below can rely on a non-null argument.
            if (ReferenceEquals(null, obj))
                return false;
            if (ReferenceEquals(this, obj))
                return true;
            // An exact runtime type match keeps Equals symmetric if this class is subclassed.
            if (obj.GetType() != GetType())
                return false;
            return Equals((AECategoryBrowseNode) obj);
        }

        /// <summary>
        /// Returns the hash code for this instance.
        /// </summary>
        /// <returns>A 32-bit signed integer hash code.</returns>
        public override int GetHashCode()
        {
            unchecked
            {
                // The server hash is multiplied by 397, then the category details (0 when null)
                // and the category ID are XORed in. Because the last two are only XORed, swapping
                // their hash contributions would give the same value. That is allowed, since the
                // hash only has to agree with Equals.
                return ((ServerDescriptor.GetHashCode() * 397) ^ (CategoryElement == null ? 0 : CategoryElement.GetHashCode())) ^ CategoryId.GetHashCode();
            }
        }

        /// <summary>
        /// Returns the category ID of this instance as a string.
        /// </summary>
        /// <returns>A System.String containing the category ID.</returns>
        public override string ToString()
        {
            // This is culture-formatted display text, for example 1000 becomes "1000".
            return CategoryId.ToString(System.Globalization.CultureInfo.CurrentCulture);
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
        /// Information about the category, if known, <c>null</c> otherwise
        /// </summary>
        [CanBeNull]
        [DefaultValue(null)]
        [Description("Gets the information about the OPC-A&amp;E category.")]
        public AECategoryElement CategoryElement { get; private set; }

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
        /// <returns>
        /// true if the two are equal; otherwise, false.</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected bool Equals([NotNull] AECategoryBrowseNode other)
        {
            {
                // The public entry points all rule out null before calling this, and the contract
                // documents that.
                Contract.Requires<ArgumentNullException>(other != null, "other"); // 1
            }
            if (ReferenceEquals(this, other))
                return true;
            // This compares the same three fields that are hashed. The static Equals is used for
            // ServerDescriptor and CategoryElement so a null on either side never throws.
            return (
                Equals(other.ServerDescriptor, ServerDescriptor)
                && Equals(other.CategoryElement, CategoryElement)
                && other.CategoryId == CategoryId
            );
        }

        #endregion
    }
}
