using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.AlarmsAndEvents.AddressSpace;

namespace BriviNex.EasyOpc.AlarmsAndEvents.Browsing
{
    /// <summary>
    /// OPC-A&amp;E sub-condition browse node.
    /// </summary>
    /// <remarks>
    /// Use this object to programmatically designate an OPC-A&amp;E sub-condition. It consists of a reference to
    /// an OPC-A&amp;E node, a condition name, and a sub-condition name.
    /// </remarks>
    /// <seealso cref="AEConditionBrowseNode"/>
    /// <seealso cref="AECategoryBrowseNode"/>
    /// <seealso cref="AEBrowsing"/>
    /// <seealso cref="EasyAEClient"/>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Designable]
    public class AESubconditionBrowseNode
    {

        //=| Constructors |========================================================================

        /// <summary>
        /// Initializes a new instance of the AESubconditionBrowseNode class.
        /// </summary>
        /// <param name="serverDescriptor">
        /// A server descriptor specifying the OPC-A&amp;E server to browse.
        /// </param>
        /// <param name="categoryId">
        /// Event category ID which the sub-condition belongs to.
        /// </param>
        /// <param name="conditionName">
        /// Name of the condition to which the sub-condition belongs.
        /// </param>
        /// <param name="name">
        /// Name of the sub-condition.
        /// </param>
        public AESubconditionBrowseNode([NotNull] ServerDescriptor serverDescriptor, long categoryId,
            [NotNull] string conditionName, [NotNull] string name)
            : this(serverDescriptor, categoryId, null, conditionName, name, null)
        {
            // Contract
            // ReSharper disable InvokeAsExtensionMethod
            Code.Requires<ArgumentNullException>(serverDescriptor != null, "serverDescriptor", @"value != null");
            // The category constructor passes a null node descriptor, so equality and hashing must
            // tolerate NodeDescriptor being null.
            Code.Requires<ArgumentNullException>(conditionName != null, "conditionName", @"value != null");
            Code.Requires<ArgumentNullException>(name != null, "name", @"value != null");
            // ReSharper restore InvokeAsExtensionMethod
        }

        /// <summary>
        /// Initializes a new instance of the AESubconditionBrowseNode class.
        /// </summary>
        /// <param name="serverDescriptor">
        /// A server descriptor specifying the OPC-A&amp;E server to browse.
        /// </param>
        /// <param name="nodeDescriptor">
        /// OPC-A&amp;E node descriptor.
        /// </param>
        /// <param name="conditionName">
        /// Name of the condition to which the sub-condition belongs.
        /// </param>
        /// <param name="name">
        /// Name of the sub-condition.
        /// </param>
        public AESubconditionBrowseNode([NotNull] ServerDescriptor serverDescriptor, [NotNull] AENodeDescriptor nodeDescriptor,
            [NotNull] string conditionName, [NotNull] string name)
            : this(serverDescriptor, -1, nodeDescriptor, conditionName, name, null)
        {
            // Contract
            // ReSharper disable InvokeAsExtensionMethod
            Code.Requires<ArgumentNullException>(serverDescriptor != null, "serverDescriptor", @"value != null");
            // The node constructor stores -1 as CategoryId, a value the test attributes on
            // CategoryId list as invalid; it marks "category unknown" rather than a real ID.
            Code.Requires<ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor", @"value != null");
            Code.Requires<ArgumentNullException>(conditionName != null, "conditionName", @"value != null");
            Code.Requires<ArgumentNullException>(name != null, "name", @"value != null");
            // ReSharper restore InvokeAsExtensionMethod
        }

        /// <summary>
        /// Used by browsing code that knows both the category and the node; either may be absent
        /// (category -1, node null), so no contract checks are made here.
        /// </summary>
        internal AESubconditionBrowseNode([NotNull] ServerDescriptor serverDescriptor, long categoryId,
            [CanBeNull] AENodeDescriptor nodeDescriptor, [NotNull] string conditionName, [NotNull] string name)
            : this(serverDescriptor, categoryId, nodeDescriptor, conditionName, name, null)
        {
        }

        /// <summary>
        /// The only constructor that assigns state; every public overload funnels here, so the null
        /// checks in the public overloads run only after the fields are already set.
        /// </summary>
        private AESubconditionBrowseNode([NotNull] ServerDescriptor serverDescriptor, long categoryId,
            [CanBeNull] AENodeDescriptor nodeDescriptor, [NotNull] string conditionName, [NotNull] string name,
            [CanBeNull] AESubconditionElement subconditionElement)
        {
            // Properties have private setters and are assigned only here, so an instance never
            // changes after construction, which keeps the hash stable while it sits in a
            // dictionary.
            ServerDescriptor = serverDescriptor;
            CategoryId = categoryId;
            NodeDescriptor = nodeDescriptor;
            ConditionName = conditionName;
            Name = name;
            SubconditionElement = subconditionElement;
        }


        //=| Operators |===========================================================================
 
        /// <summary>
        /// Indicates whether the left and right operant are equal.
        /// </summary>
        /// <param name="left">
        /// The left operand.
        /// </param>
        /// <param name="right">
        /// The right operand.
        /// </param>
        /// <returns>
        /// <c>true</c> if the operands are equal;
        /// <c>false</c> otherwise.
        /// </returns>
        public static bool operator ==([CanBeNull] AESubconditionBrowseNode left, [CanBeNull] AESubconditionBrowseNode right)
        {
            // Routes to the static object.Equals, which handles null operands and then calls the
            // virtual Equals(object), so two nulls compare equal and a null never reaches
            // Equals(AESubconditionBrowseNode).
            return Equals(left, right);
        }

        /// <summary>
        /// Indicates whether the left and right operant are not equal.
        /// </summary>
        /// <param name="left">
        /// The left operand.
        /// </param>
        /// <param name="right">
        /// The right operand.
        /// </param>
        /// <returns>
        /// <c>true</c> if the operands are not equal;
        /// <c>false</c> otherwise.
        /// </returns>
        public static bool operator !=([CanBeNull] AESubconditionBrowseNode left, [CanBeNull] AESubconditionBrowseNode right)
        {
            // Kept as the exact negation of == so the two operators can never disagree.
            return !Equals(left, right);
        }


        //=| Properties |==========================================================================

        /// <summary>
        /// Gets the OPC server descriptor.
        /// </summary>
        /// <value>
        /// The OPC server descriptor.
        /// </value>
        [NotNull]
        [Description("Gets the OPC server descriptor.")]
        [SuppressMessage("BriviNex.VSI", "CX5201:DefaultValueSupport")]
        public ServerDescriptor ServerDescriptor { get; private set; }

        /// <summary>
        /// Gets the event category ID.
        /// </summary>
        /// <value>
        /// The event category ID.
        /// </value>
        [Description("Gets the event category ID.")]
        [SuppressMessage("BriviNex.VSI", "CX5201:DefaultValueSupport")]
        [ValidValue(0L)]
        [ValidValue(1L)]
        [ValidValue(1000L)]
        [ValidValue(99999999L)]
        [ValidValue(4294967294L)]
        [ValidValue(4294967295L)]
        [InvalidValue(long.MinValue, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(int.MinValue, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(-2000, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(-1, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(4294967296L, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(long.MaxValue, typeof(ArgumentOutOfRangeException))]
        public long CategoryId { get; private set; }

        /// <summary>
        /// Gets the OPC-A&amp;E node descriptor.
        /// </summary>
        /// <value>
        /// The OPC-A&amp;E node descriptor.
        /// </value>
        [DefaultValue(null)]
        [CanBeNull]
        [Description("Gets the OPC-A&amp;E node descriptor.")]
        public AENodeDescriptor NodeDescriptor { get; private set; }

        /// <summary>
        /// Gets the condition name.
        /// </summary>
        /// <value>
        /// The condition name.
        /// </value>
        [NotNull]
        [Description("Gets the condition name.")]
        [SuppressMessage("BriviNex.VSI", "CX5201:DefaultValueSupport")]
        public string ConditionName { get; private set; }

        /// <summary>
        /// Gets the (sub-condition) name.
        /// </summary>
        /// <value>
        /// The (sub-condition) name.
        /// </value>
        [NotNull]
        [Description("Gets the (sub-condition) name.")]
        [SuppressMessage("BriviNex.VSI", "CX5201:DefaultValueSupport")]
        public string Name { get; private set; }

        /// <summary>
        /// Gets the information about the OPC-A&amp;E sub-condition.
        /// </summary>
        /// <value>
        /// The information about the OPC-A&amp;E sub-condition.
        /// </value>
        [DefaultValue(null)]
        [CanBeNull]
        [Description("Gets the information about the OPC-A&amp;E sub-condition.")]
        public AESubconditionElement SubconditionElement { get; private set; }


        //=| Framework overrides |=================================================================

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <param name="obj">
        /// The object to compare with the current object.
        /// </param>
        /// <returns>
        /// <c>true</c> if the specified object is equal to the current object; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals([CanBeNull] object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Exact type match rather than "is", so an instance of a derived class never equals a
            // base instance and the comparison stays symmetric.
            if (obj.GetType() != GetType()) return false;
            return Equals((AESubconditionBrowseNode)obj);
        }

        /// <summary>
        /// Serves as a hash function for a particular type.
        /// </summary>
        /// <returns>
        /// A hash code for this instance.
        /// </returns>
        public override int GetHashCode()
        {
            // ReSharper disable NonReadonlyMemberInGetHashCode
            unchecked
            {
                // SubconditionElement is usually null for nodes built by the public constructors,
                // so it contributes 0 and the hash rests on the remaining fields.
                int result = (SubconditionElement != null ? SubconditionElement.GetHashCode() : 0);
                // Multiply-then-xor mixes field order into the hash; unchecked lets the product
                // wrap instead of throwing on overflow.
                result = (result*397) ^ ServerDescriptor.GetHashCode();
                result = (result*397) ^ Name.GetHashCode();
                result = (result*397) ^ ConditionName.GetHashCode();
                // Hashing the long folds both halves, so category IDs above int.MaxValue still
                // spread.
                result = (result*397) ^ CategoryId.GetHashCode();
                // A null node descriptor leaves result untouched rather than mixing in 0; this
                // still agrees with Equals, which treats two nulls as equal.
                result = (NodeDescriptor == null ? result : result*397 ^ NodeDescriptor.GetHashCode());
                return result;
            }
            // ReSharper restore NonReadonlyMemberInGetHashCode
        }

        /// <summary>
        /// Returns the <see cref="Name"/>.
        /// </summary>
        /// <returns>
        /// The <see cref="Name"/>.
        /// </returns>
        public override string ToString()
        {
            // Name is never null after the public constructors, so ToString returns a non-null
            // string for those instances.
            return Name;
        }


        #region Protected and private members

        /// <summary>
        /// The null check on other is done by the contract below rather than by a plain guard,
        /// hence the suppression.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected bool Equals([NotNull] AESubconditionBrowseNode other)
        {
            // Contract
            Code.Requires<ArgumentNullException>(other != null, "other", @"value != null");

            // Every field that feeds GetHashCode is compared here, and no others, so equal
            // instances always produce equal hashes.
            return Equals(SubconditionElement, other.SubconditionElement)
                && ServerDescriptor.Equals(other.ServerDescriptor)
                && string.Equals(Name, other.Name)
                && string.Equals(ConditionName, other.ConditionName)
                && CategoryId == other.CategoryId
                && NodeDescriptor == other.NodeDescriptor;
        }

        #endregion
    }
}
