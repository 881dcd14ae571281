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
    } // SoloElementExtension
}
