using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Facets;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.AlarmsAndEvents.AddressSpace;

namespace BriviNex.EasyOpc.AlarmsAndEvents.Browsing
{
    /// <summary>
    /// Browse node, representing an OPC-A&amp;E condition.
    /// </summary>
    [Facet("BriviNex.EasyOpc.AlarmsAndEvents.Forms.Browsing.AEConditionBrowseNodeContent, BriviNex.EasyOpcClassicForms, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(IContent), "{A1DB0591-3E22-43A2-A072-2B76C04BE0C0}")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Designable]
    public class AEConditionBrowseNode
    {
        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="AEConditionBrowseNode" /> class.
        /// </summary>
        /// <param name="serverDescriptor"> Server descriptor. </param>
        /// <param name="categoryId"> Event category ID. </param>
        /// <param name="name"> Name. </param>
        /// <exception cref="System.ArgumentNullException"> <paramref name="serverDescriptor"/> is <b>null</b>. </exception>
        /// <exception cref="System.ArgumentNullException"> <paramref name="name"/> is <b>null</b>. </exception>
        public AEConditionBrowseNode([NotNull] ServerDescriptor serverDescriptor, long categoryId, [NotNull] string name)
            : this(serverDescriptor, categoryId, null, name, null)
        {
            // Without a node descriptor, NodeDescriptor stays null and the category ID identifies
            // where the condition is hosted.
            ContractUtils.RequiresNotNull(serverDescriptor, nameof(serverDescriptor));
            ContractUtils.RequiresNotNull(name, nameof(name));
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AEConditionBrowseNode" /> class.
        /// </summary>
        /// <param name="serverDescriptor"> Server descriptor. </param>
        /// <param name="nodeDescriptor"> Node descriptor, pointing to a node that hosts the event category. </param>
        /// <param name="name"> Name. </param>
        /// <exception cref="System.ArgumentNullException"> <paramref name="serverDescriptor"/> is <b>null</b>. </exception>
        /// <exception cref="System.ArgumentNullException"> <paramref name="nodeDescriptor"/> is <b>null</b>. </exception>
        /// <exception cref="System.ArgumentNullException"> <paramref name="name"/> is <b>null</b>. </exception>
        public AEConditionBrowseNode([NotNull] ServerDescriptor serverDescriptor, [NotNull] AENodeDescriptor nodeDescriptor, [NotNull] string name)
            : this(serverDescriptor, -1, nodeDescriptor, name, null)
        {
            // This path passes -1 as the category ID, so nodes built from a node descriptor carry
            // -1 in CategoryId. That value is listed among the invalid test values for that
            // property, so code reading CategoryId should check NodeDescriptor first.
            ContractUtils.RequiresNotNull(serverDescriptor, nameof(serverDescriptor));
            ContractUtils.RequiresNotNull(nodeDescriptor, nameof(nodeDescriptor));
            ContractUtils.RequiresNotNull(name, nameof(name));
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AEConditionBrowseNode" /> class.
        /// </summary>
        /// <param name="serverDescriptor"> Server descriptor. </param>
        /// <param name="categoryId"> Event category ID. </param>
        /// <param name="conditionElement"> Condition element. </param>
        /// <exception cref="System.ArgumentNullException"> <paramref name="serverDescriptor"/> is <b>null</b>. </exception>
        /// <exception cref="System.ArgumentNullException"> <paramref name="conditionElement"/> is <b>null</b>. </exception>
        /// <exception cref="System.ArgumentException"> <paramref name="conditionElement"/> has <see cref="AEConditionElement.Name"/> of <b>null</b>. </exception>
        internal AEConditionBrowseNode([NotNull] ServerDescriptor serverDescriptor, long categoryId, [NotNull] AEConditionElement conditionElement)
            : this(serverDescriptor, categoryId, null, conditionElement.Name, conditionElement)
        {
            // The chained call already reads conditionElement.Name before this body runs. The
            // Requires on Name keeps the non-null name contract of the private constructor visible
            // to callers.
            ContractUtils.RequiresNotNull(serverDescriptor, nameof(serverDescriptor));
            ContractUtils.RequiresNotNull(conditionElement, nameof(conditionElement));
            // The name is taken from the element, so a null Name is rejected with
            // ArgumentException rather than ArgumentNullException, because the argument itself is
            // not null.
            Contract.Requires<ArgumentException>(conditionElement.Name != null);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AEConditionBrowseNode" /> class.
        /// </summary>
        /// <param name="serverDescriptor"> Server descriptor. </param>
        /// <param name="nodeDescriptor"> Node descriptor, pointing to a node that hosts the event category. </param>
        /// <param name="conditionElement"> Condition element. </param>
        /// <exception cref="System.ArgumentNullException"> <paramref name="serverDescriptor"/> is <b>null</b>. </exception>
        /// <exception cref="System.ArgumentNullException"> <paramref name="conditionElement"/> is <b>null</b>. </exception>
        /// <exception cref="System.ArgumentException"> <paramref name="conditionElement"/> has <see cref="AEConditionElement.Name"/> of <b>null</b>. </exception>
        internal AEConditionBrowseNode([NotNull] ServerDescriptor serverDescriptor, [CanBeNull] AENodeDescriptor nodeDescriptor, [NotNull] AEConditionElement conditionElement)
            : this(serverDescriptor, -1, nodeDescriptor, conditionElement.Name, conditionElement)
        {
            // Unlike the public node-descriptor constructor, this one accepts a null node
            // descriptor. The result then has -1 as the category ID and no node descriptor.
            ContractUtils.RequiresNotNull(serverDescriptor, nameof(serverDescriptor));
            ContractUtils.RequiresNotNull(conditionElement, nameof(conditionElement));
            Contract.Requires<ArgumentException>(conditionElement.Name != null);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AEConditionBrowseNode" /> class.
        /// </summary>
        /// <param name="serverDescriptor"> Server descriptor. </param>
        /// <param name="categoryId"> Event category ID. </param>
        /// <param name="nodeDescriptor"> Node descriptor, pointing to a node that hosts the event category. </param>
        /// <param name="name"> Name. </param>
        /// <param name="conditionElement"> Condition element. </param>
        /// <exception cref="System.ArgumentNullException"> <paramref name="serverDescriptor"/> is <b>null</b>. </exception>
        /// <exception cref="System.ArgumentNullException"> <paramref name="name"/> is <b>null</b>. </exception>
        private AEConditionBrowseNode([NotNull] ServerDescriptor serverDescriptor, long categoryId, [CanBeNull] AENodeDescriptor nodeDescriptor, [NotNull] string name, [CanBeNull] AEConditionElement conditionElement)
        {
            // All five constructors converge here. Name and ServerDescriptor are the only members
            // that must never be null, which matches the object invariant below.
            ContractUtils.RequiresNotNull(serverDescriptor, nameof(serverDescriptor));
            ContractUtils.RequiresNotNull(name, nameof(name));

            // The values are set once and never changed afterwards, so the hash code stays stable
            // while the node sits in a hashed collection.
            ServerDescriptor = serverDescriptor;
            CategoryId = categoryId;
            NodeDescriptor = nodeDescriptor;
            Name = name;
            ConditionElement = conditionElement;
        }

        #endregion

        #region Operators

        /// <summary>
        /// Compares two OPC-A&amp;E condition browse nodes for equality.
        /// </summary>
        /// <param name="left">The first OPC-A&amp;E condition browse node.</param>
        /// <param name="right">The second OPC-A&amp;E condition browse node.</param>
        /// <returns>True if values are equal; False otherwise.</returns>
        public static bool operator ==([CanBeNull] AEConditionBrowseNode left, [CanBeNull] AEConditionBrowseNode right)
        {
            // Goes through object.Equals, so comparing null with null is true and null with an
            // instance is false, with no exception.
            return Equals(left, right);
        }

        /// <summary>
        /// Compares two OPC-A&amp;E condition browse nodes for inequality.
        /// </summary>
        /// <param name="left">The first OPC-A&amp;E condition browse node.</param>
        /// <param name="right">The second OPC-A&amp;E condition browse node.</param>
        /// <returns>True if values are not equal; False otherwise.</returns>
        public static bool operator !=([CanBeNull] AEConditionBrowseNode left, [CanBeNull] AEConditionBrowseNode right)
        {
            // This mirrors the == operator exactly, so the two operators never disagree.
            return !Equals(left, right);
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets the event category ID.
        /// </summary>
        /// <value>
        /// The event category ID.
        /// </value>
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
        [InvalidValue(unchecked ((long) UInt32.MaxValue + 1), typeof(ArgumentOutOfRangeException))]
        [InvalidValue(Int64.MinValue, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(Int32.MinValue, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(Int64.MaxValue, typeof(ArgumentOutOfRangeException))]
        public long CategoryId { get; private set; }

        /// <summary>
        /// Gets the information about the OPC-A&amp;E condition.
        /// </summary>
        /// <value>
        /// The information about the OPC-A&amp;E condition.
        /// </value>
        [CanBeNull]
        [DefaultValue(null)]
        [Description("Gets the information about the OPC-A&amp;E condition.")]
        public AEConditionElement ConditionElement { get; private set; }

        /// <summary>
        /// Gets the (condition) name.
        /// </summary>
        /// <value>
        /// The (condition) name.
        /// </value>
        [NotNull]
        [SuppressMessage("BriviNex.VSI", "CX5201:DefaultValueSupport")]
        [Description("Gets the (condition) name.")]
        public string Name { get; private set; }

        /// <summary>
        /// Gets the OPC-A&amp;E node descriptor.
        /// </summary>
        /// <value>
        /// The OPC-A&amp;E node descriptor.
        /// </value>
        [CanBeNull]
        [DefaultValue(null)]
        [Description("Gets the OPC-A&amp;E node descriptor.")]
        public AENodeDescriptor NodeDescriptor { get; private set; }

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
            // The null test must precede GetType, and the reference test skips comparing members
            // for self-comparison.
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Exact type equality keeps comparisons symmetric between this class and any subclass.
            if (obj.GetType() != GetType()) return false;
            return Equals((AEConditionBrowseNode) obj);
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
            // The repeated multiplications by 397 overflow routinely. Unchecked lets them wrap
            // around instead of throwing under checked builds.
            unchecked
            {
                // Each step folds the next member in as hash = hash * 397 ^ memberHash. For
                // example, a category ID of 2 followed by a null element gives 2 * 397 ^ 0 = 794.
                var hashCode = CategoryId.GetHashCode();
                hashCode = (hashCode*397) ^ (ConditionElement != null ? ConditionElement.GetHashCode() : 0);
                hashCode = (hashCode*397) ^ Name.GetHashCode();
                hashCode = (hashCode*397) ^ ServerDescriptor.GetHashCode();
                // A null node descriptor leaves the hash unchanged instead of folding in 0. Either
                // way, nodes that differ only in a null descriptor hash alike, which Equals
                // tolerates.
                hashCode = NodeDescriptor == null ? hashCode : hashCode*397 ^ (NodeDescriptor.GetHashCode());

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
            // Name is guaranteed non-null by the invariant, so ToString never returns null. It
            // also does not distinguish conditions that share a name under different categories.
            return Name;
        }

        #endregion

        #region Local Methods

        /// <summary>
        /// Determines whether the specified <see cref="AEConditionBrowseNode" /> is equal to this instance.
        /// </summary>
        /// <param name="other">The <see cref="AEConditionBrowseNode" /> to compare with this instance.</param>
        /// <returns>
        /// <b>True</b> if the specified <see cref="AEConditionBrowseNode" /> is equal to this instance; otherwise, <b>False</b>.
        /// </returns>
        /// <exception cref="System.ArgumentNullException"> <paramref name="other"/> is <b>null</b>. </exception>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected bool Equals([NotNull] AEConditionBrowseNode other)
        {
            // Only a direct call from a derived class can pass null here, because the override and
            // the operators filter null out first.
            ContractUtils.RequiresNotNull(other, nameof(other));
            // The cheap category ID comparison runs first, so mismatches exit before the element
            // and string comparisons. The name comparison is ordinal and case-sensitive.
            return CategoryId == other.CategoryId
                   && Equals(ConditionElement, other.ConditionElement)
                   && string.Equals(Name, other.Name)
                   && Equals(ServerDescriptor, other.ServerDescriptor)
                   && NodeDescriptor == other.NodeDescriptor;
        }

        #endregion

        #region ObjectInvariant

        /// <summary>
        /// Runtime contract checking asserts these after every public member. Any new constructor
        /// must assign Name and ServerDescriptor.
        /// </summary>
        [ContractInvariantMethod]
        [UsedImplicitly]
        private void ObjectInvariant()
        {
            Contract.Invariant(Name != null);
            Contract.Invariant(ServerDescriptor != null);
        }
        #endregion
    }
}
