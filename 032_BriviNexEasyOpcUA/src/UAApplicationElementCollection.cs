using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Linq;
using JetBrains.Annotations;
using BriviNex.BaseLib.Contracts;
using BriviNex.BaseLib.Diagnostics;

namespace BriviNex.EasyOpc.UA
{
    ////////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// UA application element collection.
    /// </summary>
    ////////////////////////////////////////////////////////////////////////////////
    [Serializable]
    public class UAApplicationElementCollection : KeyedCollection<string, UAApplicationElement>
    {
        #region // Operators
        //
        // Operators
        //

        ////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Returns a value indicating whether two <see cref="UAApplicationElementCollection"/> objects are equal.
        /// </summary>
        /// <param name="left">The first object to compare.</param>
        /// <param name="right">The second object to compare.</param>
        /// <returns>
        /// true if the objects are considered equal; false if they are not.
        /// </returns>
        ////////////////////////////////////////////////////////////////////////////////
        public static bool operator ==(
            [CanBeNull] UAApplicationElementCollection left,
            [CanBeNull] UAApplicationElementCollection right)
        {
            // Two null collections are equal, and a single null is never equal.
            if (ReferenceEquals(left, right))
                return true;
            if (ReferenceEquals(left, null) || ReferenceEquals(right, null))
                return false;
            // The cast to object calls the overridden Equals and keeps this operator from
            // recursing.
            return left.Equals((object)right);
        }


        ////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Returns a value indicating whether two <see cref="UAApplicationElementCollection"/> objects are not equal.
        /// </summary>
        /// <param name="left">The first object to compare.</param>
        /// <param name="right">The second object to compare.</param>
        /// <returns>
        /// true if objects are considered not equal; false if they are.
        /// </returns>
        ////////////////////////////////////////////////////////////////////////////////
        public static bool operator !=(
            [CanBeNull] UAApplicationElementCollection left,
            [CanBeNull] UAApplicationElementCollection right)
        {
            return !(left == right);
        }
        #endregion


        #region // Public Properties
        //
        // Public Properties
        //

        ////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Collection of string keys related to the values in the collection.
        /// </summary>
        /// <returns>
        /// The ICollection containing the keys related to the items of the collection. 
        /// </returns>
        ////////////////////////////////////////////////////////////////////////////////
        [CanBeNull]
        public ICollection<string> Keys
        {
            get
            {
                // KeyedCollection creates its lookup dictionary only when items are added, so this
                // is null for an empty collection.
                return (Dictionary != null) ? Dictionary.Keys : null;
            }
        }
        #endregion


        #region // Public methods
        //
        // Public methods
        //

        ////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Determines whether the collection contains a specific element with the specific key.
        /// </summary>
        /// <param name="key">The key.</param>
        ////////////////////////////////////////////////////////////////////////////////
        public bool ContainsKey([NotNull] string key)
        {
            ContractUtils.RequiresNotNull(key, "key");

            // Contains with a key searches the key lookup, not element equality, so it finds the
            // element with that discovery URI.
            return Contains(key);
        }


        ////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Determines whether the specified <see cref="Object">Object</see> is equal to the
        /// current <see cref="Object">Object</see>. 
        /// </summary>
        /// <param name="obj">
        /// The <see cref="Object">Object</see> to compare with the
        /// current <see cref="Object">Object</see>. 
        /// </param>
        /// <returns>
        /// true if the specified <see cref="Object">Object</see> is equal to the current
        /// <see cref="Object">Object</see>; otherwise, false.
        /// </returns>
        ////////////////////////////////////////////////////////////////////////////////
        public override bool Equals([CanBeNull] object obj)
        {
            if (obj == null || GetType() != obj.GetType())
                return false;

            var otherCollection = (UAApplicationElementCollection)obj;
            // Element order matters, so the same elements in a different order are not equal; each
            // pair is compared with the element Equals.
            return this.SequenceEqual(otherCollection);
        }


        ////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Serves as a hash function for a particular type
        /// </summary>
        ////////////////////////////////////////////////////////////////////////////////
        public override int GetHashCode()
        {
            // This hash is based on identity, while Equals compares contents, so equal collections
            // can give different hashes and should not be used as hash keys.
            return base.GetHashCode();
        }
        #endregion


        #region // Protected methods
        //
        // Protected methods
        //

        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [NotNull]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected override string GetKeyForItem([NotNull] UAApplicationElement item)
        {
            ContractUtils.EnsuresNotNullResult<string>();
            // The discovery URI is the key, so adding a second element with the same URI throws,
            // and changing an element's DiscoveryUriString after adding it leaves the key lookup
            // stale.
            return item.DiscoveryUriString;
        }
        #endregion
    }
}
