using System;
using System.Collections.Generic;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Collections.Generic.Utilities
{
    /// <summary>
    /// Helpers that make sequences.
    /// </summary>
    [CLSCompliant(true)]
    public static class EnumerableUtilities
    {
        /// <summary>
        /// Returns a sequence of exactly one element.
        /// </summary>
        [NotNull]
        public static IEnumerable<T> One<T>(T element)
        {
            yield return element;
        }
    } // EnumerableUtilities
}
