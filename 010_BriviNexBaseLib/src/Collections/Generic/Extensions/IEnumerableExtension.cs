using System;
using System.Collections.Generic;
using System.Linq;
using JetBrains.Annotations;
using BriviNex.BaseLib.Utilities;

namespace BriviNex.BaseLib.Collections.Generic.Extensions
{
    /// <summary>
    /// Extension methods for <see cref="IEnumerable{T}"/>.
    /// </summary>
    [CLSCompliant(true)]
    public static class IEnumerableExtension
    {
        /// <summary>
        /// Performs the action on each element of the sequence, in order.
        /// </summary>
        public static void ForEach<T>([NotNull] this IEnumerable<T> source, [NotNull] Action<T> action)
        {
            foreach (T element in source)
                action(element);
        }

        /// <summary>
        /// Computes a hash code from the elements of the sequence, in order. A null sequence gives 0.
        /// </summary>
        public static int HashCodeOfElements<T>([CanBeNull] this IEnumerable<T> source)
        {
            if (source == null)
                return 0;
            int result = 17;
            unchecked
            {
                foreach (T element in source)
                    result = (result * 31) ^ ObjectUtilities.GetHashCode(element);
            }
            return result;
        }

        /// <summary>
        /// Computes a hash code from the elements of the sequence; in order when <paramref name="orderSensitive"/>,
        /// otherwise independent of the order (as for a set). A null sequence gives 0.
        /// </summary>
        public static int HashCodeOfElements<T>([CanBeNull] this IEnumerable<T> source, bool orderSensitive)
        {
            if (orderSensitive || source == null)
                return HashCodeOfElements(source);
            int result = 0;
            foreach (T element in source)
                result ^= ObjectUtilities.GetHashCode(element);
            return result;
        }

        /// <summary>
        /// Determines whether two sequences have the same length and pairwise value-equal elements
        /// (<see cref="ObjectUtilities.ValueEquals"/>). Two null sequences are equal; null and non-null are not.
        /// </summary>
        public static bool ValueEquals<T>([CanBeNull] this IEnumerable<T> source, [CanBeNull] IEnumerable<T> other)
        {
            if (ReferenceEquals(source, other))
                return true;
            if (source == null || other == null)
                return false;
            using (IEnumerator<T> e1 = source.GetEnumerator())
            using (IEnumerator<T> e2 = other.GetEnumerator())
            {
                while (true)
                {
                    bool has1 = e1.MoveNext();
                    bool has2 = e2.MoveNext();
                    if (has1 != has2)
                        return false;
                    if (!has1)
                        return true;
                    if (!ObjectUtilities.ValueEquals(e1.Current, e2.Current))
                        return false;
                }
            }
        }

        /// <summary>
        /// Returns the index of the first element that matches the predicate, or the number of elements
        /// when none matches.
        /// </summary>
        public static int FindIndexOrCount<T>([NotNull] this IEnumerable<T> source, [NotNull] Predicate<T> match)
        {
            int index = 0;
            foreach (T element in source)
            {
                if (match(element))
                    return index;
                index++;
            }
            return index;
        }
    } // IEnumerableExtension
}
