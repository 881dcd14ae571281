/*
 * Wraps one enum value together with the name shown for it, so that enum members can be listed and
 * edited as expandable objects in a property grid. The value-only constructor looks the name up
 * with Enum.GetName and passes both on to the two-argument constructor. Both properties have
 * private setters and are only assigned in that constructor. Two nodes are equal when they have
 * the same runtime type, equal values under the default comparer, and ordinally equal names; the
 * hash code and both operators follow this rule. ToString returns only the name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using JetBrains.Annotations;

using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;

namespace BriviNex.BaseLib.Browsing
{
    /// <summary>
    /// A  node of enum member
    /// </summary>
    ///
    /// <remarks>
    /// <p>This is used to enumerate enum members.</p>
    /// </remarks>
    ///
    /// <typeparam name="TEnum">
    /// Enum type.
    /// </typeparam>
    [Designable]
    ///
    [TypeConverter(typeof(ExpandableObjectConverter))]
    ///
    [ComVisible(false)]
    public class EnumMemberBrowseNode<TEnum>
        where TEnum : struct
    {
        #region Construction and Destruction

        /// <param name="value">
        /// The enumerator value.
        /// </param>
        public EnumMemberBrowseNode(TEnum value)
            : this(value, Enum.GetName(typeof(TEnum), value))
        {
            // Runs after the chained constructor has already stored Value and Name.
            ContractUtils.RequiresNotNull(value, nameof(value));
        }

        /// <param name="value">
        /// The enumerator value.
        /// </param>
        ///
        /// <param name="name">
        /// The enumerator name.
        /// </param>
        public EnumMemberBrowseNode(TEnum value, [NotNull] string name)
        {
            ContractUtils.RequiresNotNull(value, nameof(value));
            // Enum.GetName returns null for a value with no named constant, so such a value
            // reaches this check with a null name.
            ContractUtils.RequiresNotNull(name, nameof(name));
            Value = value;
            Name = name;
        }

        #endregion

        /// <summary>
        /// The enumerator value.
        /// </summary>
        [Description("The enumerator value.")]
        ///
        [SuppressMessage("BriviNex.VSI", "CX5203:PublicPropertiesDesignable")]
        ///
        public TEnum Value { get; private set; }

        /// <summary>
        /// The enumerator name.
        /// </summary>
        [Description("The enumerator name.")]
        ///
        [DefaultValue("")]
        ///
        [NotNull]
        ///
        public string Name { get; private set; }

        /// <exclude/>
        public override bool Equals([CanBeNull] object? obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }
            if (ReferenceEquals(this, obj))
            {
                return true;
            }
            // Exact type comparison means a derived node is never equal to a base node, even with
            // the same value and name.
            if (obj.GetType() != GetType())
            {
                return false;
            }
            return Equals((EnumMemberBrowseNode<TEnum>)obj);
        }

        /// <exclude/>
        public override int GetHashCode()
        {
            // Equal nodes have equal values and ordinally equal names, so the XOR of their two
            // hashes is also equal.
            return Value.GetHashCode() ^ Name.GetHashCode();
        }

        /// <exclude/>
        public override string ToString()
        {
            return Name;
        }

        /// <exclude/>
        public static bool operator ==([CanBeNull] EnumMemberBrowseNode<TEnum> left, [CanBeNull] EnumMemberBrowseNode<TEnum> right)
        {
            // The static object.Equals returns true when both are null and false when only one is
            // null. Otherwise it calls the overridden Equals above.
            return Equals(left, right);
        }

        /// <exclude/>
        public static bool operator !=([CanBeNull] EnumMemberBrowseNode<TEnum>? left, [CanBeNull] EnumMemberBrowseNode<TEnum>? right)
        {
            return !Equals(left, right);
        }

        /// <exclude/>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected bool Equals([NotNull] EnumMemberBrowseNode<TEnum> other)
        {
            ContractUtils.RequiresNotNull(other, nameof(other));
            return EqualityComparer<TEnum>.Default.Equals(Value, other.Value)
                && string.Equals(Name, other.Name, StringComparison.Ordinal);
        }


        /// <summary>
        /// Follows the ShouldSerialize naming pattern used by designers: a value equal to
        /// default(TEnum), whose underlying number is 0, is treated as the default and is not
        /// persisted.
        /// </summary>
        protected bool ShouldSerializeValue()
        {
            return !Value.Equals(default(TEnum));
        }

        /// <summary>
        /// Name has a private setter and is assigned only in the constructor, so this invariant
        /// depends on the non-null name check there.
        /// </summary>
        [System.Diagnostics.Contracts.ContractInvariantMethod]
        [UsedImplicitly]
        private void ObjectInvariant()
        {
            Contract.Invariant(Name != null);
        }
    }
}
