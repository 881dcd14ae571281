using System;
using System.Collections.Generic;
using System.Linq;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Collections.Generic.Extensions
{
    /// <summary>
    /// Elements of a sequence that must be there and not null.
    /// </summary>
    public static class NonNullElementExtension
    {
        /// <summary>The only element of the sequence; throws if there is not exactly one, or if it is null.</summary>
        [NotNull]
        public static T NonNullSingle<T>([NotNull] this IEnumerable<T> source)
        {
            if (source == null)
                throw new ArgumentNullException(nameof(source));
            T result = source.Single();
            if (result == null)
                throw new InvalidOperationException("The single element of the sequence is null.");
            return result;
        } // NonNullSingle

        /// <summary>The last element of the sequence; throws if the sequence is empty, or if the element is null.</summary>
        [NotNull]
        public static T NonNullLast<T>([NotNull] this IEnumerable<T> source)
        {
            if (source == null)
                throw new ArgumentNullException(nameof(source));
            T result = source.Last();
            if (result == null)
                throw new InvalidOperationException("The last element of the sequence is null.");
            return result;
        } // NonNullLast
    } // NonNullElementExtension
}
