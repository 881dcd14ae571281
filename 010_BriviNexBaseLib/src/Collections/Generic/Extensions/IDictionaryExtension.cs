using System;
using System.Collections.Generic;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Collections.Generic.Extensions
{
    /// <summary>
    /// Extension methods for <see cref="IDictionary{TKey,TValue}"/>.
    /// </summary>
    [CLSCompliant(true)]
    public static class IDictionaryExtension
    {
        /// <summary>
        /// Adds an entry whose key must not be in the dictionary yet.
        /// </summary>
        /// <exception cref="ArgumentException">The key is already in the dictionary.</exception>
        public static void AddNew<TKey, TValue>([NotNull] this IDictionary<TKey, TValue> dictionary, [NotNull] TKey key, TValue value)
        {
            if (dictionary.ContainsKey(key))
                throw new ArgumentException("An element with the same key is already present in the dictionary.", nameof(key));
            dictionary.Add(key, value);
        }

        /// <summary>
        /// Removes the entry with a key that must be in the dictionary.
        /// </summary>
        /// <exception cref="KeyNotFoundException">The key is not in the dictionary.</exception>
        public static void RemoveExisting<TKey, TValue>([NotNull] this IDictionary<TKey, TValue> dictionary, [NotNull] TKey key)
        {
            if (!dictionary.Remove(key))
                throw new KeyNotFoundException("The key is not present in the dictionary.");
        }
    } // IDictionaryExtension
}
