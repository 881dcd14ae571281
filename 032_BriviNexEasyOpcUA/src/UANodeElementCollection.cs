/*
 * Holds node elements in insertion order and also lets them be looked up by browse name, which
 * GetKeyForItem supplies as the key. Equality compares the elements pairwise in order. The hash
 * code is folded in that same order, so collections that compare equal also hash alike.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using JetBrains.Annotations;
using BriviNex.BaseLib.Contracts;

namespace BriviNex.EasyOpc.UA
{
    /// <summary>
    /// Represents a collection of node elements,
    /// indexed by node names.
    /// </summary>
    ///
    /// <remarks>
    /// A version compatible with
    /// .NET serialization.
    /// </remarks>
    ///
    [Serializable]
    public class UANodeElementCollection : KeyedCollection<UAQualifiedName, UANodeElement>
    {
        public static bool operator ==([CanBeNull] UANodeElementCollection left, [CanBeNull] UANodeElementCollection right)
        {
            // The same instance, or null on both sides, counts as equal before any element is
            // compared.
            if (ReferenceEquals(left, right)) { return true; }
            if (ReferenceEquals(left, null) || ReferenceEquals(right, null)) { return false; }
            return left.Equals(right);
        }

        public static bool operator !=([CanBeNull] UANodeElementCollection left, [CanBeNull] UANodeElementCollection right)
        {
            return !(left == right);
        }

        [CanBeNull]
        public ICollection<UAQualifiedName> Keys
        {
            // The base lookup dictionary is created only when items are added, so a collection
            // that has never held an item returns null here instead of an empty key set.
            get { return (Dictionary == null ? null : Dictionary.Keys); }
        }

        public bool ContainsKey([NotNull] UAQualifiedName key)
        {
            ContractUtils.RequiresNotNull(key, "key");

            // Returns false rather than failing when no lookup dictionary exists yet.
            return Dictionary != null && Dictionary.ContainsKey(key);
        }

        public override bool Equals([CanBeNull] object obj)
        {
            if (obj == null || GetType() != obj.GetType())
                return false;
            var otherUANodeElementCollection = (UANodeElementCollection) obj;
            // SequenceEqual compares the elements with each one's Equals. The same elements in a
            // different order make the collections unequal, while elements that differ only in
            // DisplayName or NodeClass still match.
            return this.SequenceEqual(otherUANodeElementCollection);
        }

        /// <summary>
        /// Combines the element hash codes in order, so two collections that compare equal get
        /// the same hash code.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                // An empty collection hashes to 17. One element with hash h gives 17*31+h = 527+h.
                // Overflow wraps silently inside unchecked.
                int hash = 17;
                foreach (UANodeElement element in this)
                    hash = hash * 31 + (element == null ? 0 : element.GetHashCode());
                return hash;
            }
        }

        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [NotNull]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        protected override UAQualifiedName GetKeyForItem([NotNull] UANodeElement item)
        {
            ContractUtils.EnsuresNotNullResult<UAQualifiedName>();

            // Two elements with the same browse name make Add throw ArgumentException. Changing an
            // element's BrowseName after it is inserted does not update its lookup key.
            return item.BrowseName;
        }

        public UANodeElementCollection()
        {
        }
    }
}
