using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace BriviNex.BaseLib.Collections.Generic
{
    /// <summary>
    /// A key/value pair of a dictionary that can be XML-serialized (unlike <see cref="KeyValuePair{TKey,TValue}"/>,
    /// whose properties are read-only).
    /// </summary>
    /// <typeparam name="TKey">The type of the key.</typeparam>
    /// <typeparam name="TValue">The type of the value.</typeparam>
    [Serializable]
    [CLSCompliant(true), ComVisible(false)]
    public class DictionaryEntry<TKey, TValue>
    {
        /// <summary>
        /// Initializes an entry with default key and value.
        /// </summary>
        public DictionaryEntry()
        {
        }

        /// <summary>
        /// Initializes an entry with the given key and value.
        /// </summary>
        public DictionaryEntry(TKey key, TValue value)
        {
            Key = key;
            Value = value;
        }

        /// <summary>
        /// The key.
        /// </summary>
        public TKey Key { get; set; }

        /// <summary>
        /// The value.
        /// </summary>
        public TValue Value { get; set; }

        /// <summary>
        /// Converts a dictionary's key/value pair to an entry.
        /// </summary>
        public static implicit operator DictionaryEntry<TKey, TValue>(KeyValuePair<TKey, TValue> pair)
        {
            return new DictionaryEntry<TKey, TValue>(pair.Key, pair.Value);
        }
    } // DictionaryEntry<TKey, TValue>
}
