using System;
using System.Collections.Generic;
using System.Linq;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Selectables.Contracts
{
    /// <summary>
    /// Extension methods for selecting among strings.
    /// </summary>
    [CLSCompliant(true)]
    public static class StringSelectionExtension
    {
        /// <summary>
        /// Determines whether the sequence contains the string, ignoring case.
        /// </summary>
        public static bool ContainsIgnoreCase([NotNull] this IEnumerable<string> strings, [CanBeNull] string value)
        {
            return strings.Contains(value, StringComparer.OrdinalIgnoreCase);
        }
    } // StringSelectionExtension
}
