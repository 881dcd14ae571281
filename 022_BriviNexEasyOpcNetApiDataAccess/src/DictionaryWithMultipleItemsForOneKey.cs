using System.Collections.Generic;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;

using BriviNex.EasyOpc.Internal;

namespace BriviNex.EasyOpc.NetApi.DataAccess
{
    /// <summary>
    /// Provides an Dictionary collection optimized for holding items coming from engine message callbacks.
    /// </summary>
    internal class DictionaryWithMultipleItemsForOneKey<TKey, TValue> : Dictionary<TKey, List<TValue>>
    {
        #region Construction and Destruction

        /// <summary>
        /// Constructor.
        /// </summary>
        public DictionaryWithMultipleItemsForOneKey()
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public DictionaryWithMultipleItemsForOneKey([NotNull] IEqualityComparer<TKey> comparer) : base(comparer)
        {
            // The comparer is already handed to the base constructor before this check runs, so a
            // null comparer is only reported here after that call.
            ContractUtils.RequiresNotNull(comparer, "comparer");
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Adds given value for the given key.
        /// </summary>
        public void Add([NotNull] TKey key, [CanBeNull] TValue value)
        {
            // The key is checked for null; value may be null and is accepted.
            ContractUtils.RequiresNotNull(key, "key");
        }

        /// <summary>
        /// Removes given value from the given key (the value must be present).
        /// </summary>
        public void Remove([NotNull] TKey key, [NotNull] TValue value)
        {
            // Both key and value must be non-null for removal, unlike Add, where value may be
            // null.
            ContractUtils.RequiresNotNull(key, "key");
            ContractUtils.RequiresNotNull(value, "value");
        }

        #endregion
    }
}
