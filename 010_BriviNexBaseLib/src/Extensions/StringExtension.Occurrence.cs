using System;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Extensions
{
    // Cutting a string at an occurrence of a value.
    public static partial class StringExtension
    {
        /// <summary>
        /// The part of the string after the given occurrence (1 = first) of the value; the whole string if the value
        /// occurs fewer times.
        /// </summary>
        [NotNull]
        public static string SubstringFromOccurrence([NotNull] this string s, [NotNull] string value, int occurrence,
            StringComparison comparisonType)
        {
            int startIndex = 0;
            for (int i = 0; i < occurrence; i++)
            {
                int index = s.IndexOf(value, startIndex, comparisonType);
                if (index < 0)
                    return s;
                startIndex = index + value.Length;
            }
            return s.Substring(startIndex);
        }
    } // StringExtension
}
