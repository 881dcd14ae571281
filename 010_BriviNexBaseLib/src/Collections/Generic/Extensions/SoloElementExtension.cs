using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Collections.Generic.Extensions
{
    /// <summary>
    /// Gets the one element of a sequence.
    /// </summary>
    [CLSCompliant(true), ComVisible(false)]
    public static class SoloElementExtension
    {
        /// <summary>
        /// Gets the element of a sequence that has exactly one; the default value when the sequence is empty or
        /// has more than one element.
        /// </summary>
        [CanBeNull]
        public static T SoloElementOrDefault<T>([NotNull] this IEnumerable<T> source)
        {
            if (source == null)
                throw new ArgumentNullException("source");
            using (IEnumerator<T> enumerator = source.GetEnumerator())
            {
                if (!enumerator.MoveNext())
                    return default(T);
                T result = enumerator.Current;
                return enumerator.MoveNext() ? default(T) : result;
            }
        }

        /// <summary>
        /// Returns the only element of the sequence, or the given value when it has none or more than one.
        /// </summary>
        public static T SoloElementOrValue<T>([NotNull] this IEnumerable<T> source, T value)
        {
            if (source == null)
                throw new ArgumentNullException("source");
            using (IEnumerator<T> enumerator = source.GetEnumerator())
            {
                if (!enumerator.MoveNext())
                    return value;
                T result = enumerator.Current;
                return enumerator.MoveNext() ? value : result;
            }
        }
    } // SoloElementExtension
}
