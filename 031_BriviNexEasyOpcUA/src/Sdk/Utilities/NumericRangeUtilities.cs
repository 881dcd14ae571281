using System.Diagnostics.CodeAnalysis;
using System.Security;

using Opc.Ua;
using BriviNex.BaseLib.ShimLib;

namespace BriviNex.EasyOpc.UA.Sdk.Utilities
{
    /// <summary>
    /// Provides utilities for <see cref="NumericRange"/>.
    /// </summary>
    [SecuritySafeCritical]
    static class NumericRangeUtilities
    {
        /// <summary>
        /// Creates a new <see cref="NumericRange"/>.
        /// </summary>
        /// <param name="begin">The start of the range.</param>
        /// <returns>The created <see cref="NumericRange"/>.</returns>
        public static NumericRange Create(int begin)
        {
            // A single-index range where only the begin index is given.
            return new NumericRange(begin);
        }

        /// <summary>
        /// Creates a new <see cref="NumericRange"/>.
        /// </summary>
        /// <param name="begin">The start of the range.</param>
        /// <param name="end">The end of the range.</param>
        /// <returns>The created <see cref="NumericRange"/>.</returns>
        public static NumericRange Create(int begin, int end)
        {
            // A range from begin to end, as the two indexes are passed to NumericRange.
            return new NumericRange(begin, end);
        }

        /// <summary>
        /// Gets the start of the range.
        /// </summary>
        /// <param name="numericRange">The <see cref="NumericRange"/>.</param>
        /// <returns>The start of the range.</returns>
        public static int GetBegin(NumericRange numericRange)
        {
            return numericRange.Begin;
        }

        /// <summary>
        /// Gets the number of elements in range.
        /// </summary>
        /// <param name="numericRange">The <see cref="NumericRange"/>.</param>
        /// <returns>The number of elements in range.</returns>
        public static int GetCount(NumericRange numericRange)
        {
            // The count comes from NumericRange itself. For a range with begin and end set it
            // covers both ends, so a range from 2 to 5 holds 4 elements.
            return numericRange.Count;
        }

        /// <summary>
        /// Gets the end of the range.
        /// </summary>
        /// <param name="numericRange">The <see cref="NumericRange"/>.</param>
        /// <returns>The end of the range, or -1 of there is no end.</returns>
        public static int GetEnd(NumericRange numericRange)
        {
            // The end is -1 when the range has no end, for example when it was built with
            // Create(int).
            return numericRange.End;
        }
    }
}
