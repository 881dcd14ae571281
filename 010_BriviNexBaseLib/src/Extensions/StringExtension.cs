using System;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Extensions
{
    /// <summary>
    /// Extension methods for <see cref="string"/>.
    /// </summary>
    [CLSCompliant(true)]
    public static partial class StringExtension
    {
        /// <summary>
        /// Determines whether the string is null or empty.
        /// </summary>
        [ContractAnnotation("null => true")]
        public static bool IsEmpty([CanBeNull] this string value)
        {
            return string.IsNullOrEmpty(value);
        }

        /// <summary>
        /// Returns at most the given number of characters from the start of the string.
        /// </summary>
        [NotNull]
        public static string Left([NotNull] this string value, int length)
        {
            return length >= value.Length ? value : value.Substring(0, Math.Max(length, 0));
        }

        /// <summary>
        /// Returns the part of the string from the given (zero-based) index to its end; empty when the index is
        /// past the end.
        /// </summary>
        [NotNull]
        public static string Mid([NotNull] this string value, int startIndex)
        {
            return startIndex >= value.Length ? "" : value.Substring(Math.Max(startIndex, 0));
        }

        /// <summary>
        /// Returns the string up to its first line break.
        /// </summary>
        [NotNull]
        public static string FirstLine([NotNull] this string value)
        {
            int index = value.IndexOfAny(new[] { '\r', '\n' });
            return index < 0 ? value : value.Substring(0, index);
        }
    } // StringExtension
}
