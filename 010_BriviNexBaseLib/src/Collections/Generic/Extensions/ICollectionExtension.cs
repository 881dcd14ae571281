using System;
using System.Collections.Generic;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Collections.Generic.Extensions
{
    /// <summary>
    /// Extension methods for <see cref="ICollection{T}"/>.
    /// </summary>
    [CLSCompliant(true)]
    public static class ICollectionExtension
    {
        /// <summary>
        /// Adds all elements of the sequence to the collection.
        /// </summary>
        public static void AddRange<T>([NotNull] this ICollection<T> collection, [NotNull] IEnumerable<T> items)
        {
            foreach (T item in items)
                collection.Add(item);
        }

        /// <summary>
        /// Adds an item that must not be in the collection yet.
        /// </summary>
        /// <exception cref="ArgumentException">The item is already in the collection.</exception>
        public static void AddNew<T>([NotNull] this ICollection<T> collection, T item)
        {
            if (collection.Contains(item))
                throw new ArgumentException("The item is already present in the collection.", nameof(item));
            collection.Add(item);
        }

        /// <summary>
        /// Removes an item that must be in the collection.
        /// </summary>
        /// <exception cref="ArgumentException">The item is not in the collection.</exception>
        public static void RemoveExisting<T>([NotNull] this ICollection<T> collection, T item)
        {
            if (!collection.Remove(item))
                throw new ArgumentException("The item is not present in the collection.", nameof(item));
        }

        /// <summary>
        /// Removes all elements of the sequence from the collection.
        /// </summary>
        public static void RemoveRange<T>([NotNull] this ICollection<T> collection, [NotNull] IEnumerable<T> items)
        {
            foreach (T item in new List<T>(items))
                collection.Remove(item);
        }
    } // ICollectionExtension
}
