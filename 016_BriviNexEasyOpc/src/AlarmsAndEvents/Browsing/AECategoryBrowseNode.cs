using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Globalization;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.AlarmsAndEvents.AddressSpace;

namespace BriviNex.EasyOpc.AlarmsAndEvents.Browsing
{
    /// <summary>
    /// Browse node, representing an OPC-A&amp;E category.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Designable]
    public class AECategoryBrowseNode : IAECategoryBrowseNode
    {
        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="AECategoryBrowseNode"/> class.
        /// </summary>
        /// <param name="serverDescriptor"> Server descriptor. </param>
        /// <param name="categoryElement"> Category element. </param>
        /// <exception cref="System.ArgumentNullException"> <paramref name="serverDescriptor"/> is <b>null</b>. </exception>
        /// <exception cref="System.ArgumentNullException"> <paramref name="categoryElement"/> is <b>null</b>. </exception>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public AECategoryBrowseNode([NotNull] ServerDescriptor serverDescriptor, [NotNull] AECategoryElement categoryElement)
            : this(serverDescriptor, categoryElement.CategoryId, categoryElement)
        {
            // The chained constructor runs before this body and already reads
            // categoryElement.CategoryId to pass it on, so these checks restate the public
            // contract for Code Contracts and the analyzers rather than guard that read.
            ContractUtils.RequiresNotNull(serverDescriptor, nameof(serverDescriptor));
            ContractUtils.RequiresNotNull(categoryElement, nameof(categoryElement));
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AECategoryBrowseNode"/> class.
        /// </summary>
        /// <param name="serverDescriptor"> Server descriptor. </param>
        /// <param name="categoryId"> Event category ID. </param>
        /// <exception cref="System.ArgumentNullException"> <paramref name="serverDescriptor"/> is <b>null</b>. </exception>
        public AECategoryBrowseNode([NotNull] ServerDescriptor serverDescriptor, long categoryId)
            : this(serverDescriptor, categoryId, null)
        {
            // Without a category element, CategoryElement stays null, and equality and hashing
            // then depend only on the server descriptor and the category ID.
            ContractUtils.RequiresNotNull(serverDescriptor, nameof(serverDescriptor));
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AECategoryBrowseNode"/> class.
        /// </summary>
        /// <param name="serverDescriptor"> Server descriptor. </param>
        /// <param name="categoryId"> Event category ID. </param>
        /// <param name="categoryElement"> Category element. </param>
        /// <exception cref="System.ArgumentNullException"> <paramref name="serverDescriptor"/> is <b>null</b>. </exception>
        private AECategoryBrowseNode([NotNull] ServerDescriptor serverDescriptor, long categoryId, [CanBeNull] AECategoryElement categoryElement)
        {
            // Every public constructor ends up here, so this is the single place where the server
            // descriptor is checked before it is stored. The invariant below relies on it never
            // being null.
            ContractUtils.RequiresNotNull(serverDescriptor, nameof(serverDescriptor));

            // The properties have private setters and are assigned only here, so a node keeps the
            // same value for its whole life. That is why it can be used safely as a dictionary or
            // hash set key.
            ServerDescriptor = serverDescriptor;
            CategoryId = categoryId;
            CategoryElement = categoryElement;
        }

        #endregion

        #region Operators

        /// <summary>
        /// Compares two OPC-A&amp;E category browse nodes for equality.
        /// </summary>
        /// <param name="left">The first OPC-A&amp;E category browse node.</param>
        /// <param name="right">The second OPC-A&amp;E category browse node.</param>
        /// <returns>True if values are equal; False otherwise.</returns>
        public static bool operator ==([CanBeNull] AECategoryBrowseNode left, [CanBeNull] AECategoryBrowseNode right)
        {
            // The static object.Equals returns true when both sides are null, false when only one
            // is, and otherwise calls the Equals override. This operator therefore never throws on
            // null operands.
            return Equals(left, right);
        }

        /// <summary>
        /// Compares two OPC-A&amp;E category browse nodes for inequality.
        /// </summary>
        /// <param name="left">The first OPC-A&amp;E category browse node.</param>
        /// <param name="right">The second OPC-A&amp;E category browse node.</param>
        /// <returns>True if values are not equal; False otherwise.</returns>
        public static bool operator !=([CanBeNull] AECategoryBrowseNode left, [CanBeNull] AECategoryBrowseNode right)
        {
            // This is kept as the exact negation of the == operator, so the two always agree,
            // including for null operands.
            return !Equals(left, right);
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets the information about the OPC-A&amp;E category.
        /// </summary>
        /// <value>
        /// The information about the OPC-A&amp;E category.
        /// </value>
        [Description("Gets the information about the OPC-A&amp;E category.")]
        [DefaultValue(null)]
        [CanBeNull]
        public AECategoryElement CategoryElement { get; private set; }

        /// <summary>
        /// Gets the event category ID.
        /// </summary>
        /// <value>
        /// The event category ID.
        /// </value>
        /// <remarks>
        /// <para>
        ///    This property may be accessed even from (calls that arrive from) different thread from
        ///    the thread on which the object was instantiated.
        /// </para>
        /// </remarks>
        [SuppressMessage("BriviNex.VSI", "CX5201:DefaultValueSupport")]
        [Description("Gets the event category ID.")]
        [ValidValue(0L)]
        [ValidValue(1L)]
        [ValidValue(1000L)]
        [ValidValue(99999999L)]
        [ValidValue((long) UInt32.MaxValue - 1)]
        [ValidValue((long) UInt32.MaxValue)]
        [InvalidValue(-2000, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(-1, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(unchecked((long) UInt32.MaxValue + 1), typeof(ArgumentOutOfRangeException))]
        [InvalidValue(Int64.MinValue, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(Int32.MinValue, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(Int64.MaxValue, typeof(ArgumentOutOfRangeException))]
        public long CategoryId { get; private set; }

        /// <summary>
        /// Gets the OPC server descriptor.
        /// </summary>
        /// <value>
        /// The OPC server descriptor.
        /// </value>
        /// <remarks>
        /// <para>
        ///   This property may be accessed even from (calls that arrive from) different thread from
        ///   the thread on which the object was instantiated.
        /// </para>
        /// </remarks>
        [NotNull]
        [SuppressMessage("BriviNex.VSI", "CX5201:DefaultValueSupport")]
        [Description("Gets the OPC server descriptor.")]
        public ServerDescriptor ServerDescriptor { get; private set; }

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
            // The order matters. The null test must come first because the type test dereferences
            // obj, and the reference test skips comparing members when an instance is compared
            // with itself.
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // An exact type match is required, not "is", so an instance of a derived class never
            // equals a base instance. This keeps Equals symmetric when it is called from either
            // side.
            if (obj.GetType() != GetType()) return false;
            // The cast cannot fail because of the exact type check above, and obj is known to be
            // non-null, so the typed overload's null contract holds.
            return Equals((AECategoryBrowseNode) obj);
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
            // Multiplying by 397 can overflow Int32. The unchecked block makes it wrap around
            // instead of throwing if the project is built with overflow checking on.
            unchecked
            {
                // Uses the same three members as Equals, so equal nodes always hash alike. With no
                // element and a category ID of 5, the result is (serverHash * 397) ^ 0 ^ 5,
                // because a long under 2^31 hashes to its own value.
                return (ServerDescriptor.GetHashCode() * 397) ^ (CategoryElement != null ? CategoryElement.GetHashCode() : 0) ^ CategoryId.GetHashCode();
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
            // The text depends on the current culture, so it is for display only and should not be
            // parsed back or used as a key.
            return CategoryId.ToString(CultureInfo.CurrentCulture);
        }

        #endregion

        #region Local Methods

        /// <summary>
        /// Determines whether the specified <see cref="AECategoryBrowseNode" /> is equal to this instance.
        /// </summary>
        /// <param name="other">The <see cref="AECategoryBrowseNode" /> to compare with this instance.</param>
        /// <returns>
        /// <b>True</b> if the specified <see cref="AECategoryBrowseNode" /> is equal to this instance; otherwise, <b>False</b>.
        /// </returns>
        /// <exception cref="System.ArgumentNullException"> <paramref name="other"/> is <b>null</b>. </exception>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected bool Equals([NotNull] AECategoryBrowseNode other)
        {
            // Both callers, the Equals override and the operators through object.Equals, already
            // exclude null, so this check only catches direct calls from derived classes.
            ContractUtils.RequiresNotNull(other, nameof(other));
            // All three members must match. Two nodes with the same ID are unequal if only one of
            // them carries a category element.
            return Equals(ServerDescriptor, other.ServerDescriptor)
                   && Equals(CategoryElement, other.CategoryElement)
                   && CategoryId == other.CategoryId;
        }

        #endregion

        #region ObjectInvariant

        /// <summary>
        /// Code Contracts checks this after every public method when runtime checking is on. Every
        /// constructor path must assign ServerDescriptor before it returns.
        /// </summary>
        [ContractInvariantMethod]
        [UsedImplicitly]
        private void ObjectInvariant()
        {
            Contract.Invariant(ServerDescriptor != null);
        }
        #endregion
    }
}
