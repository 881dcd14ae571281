using System;
using System.Diagnostics.CodeAnalysis;
using System.Text;
using JetBrains.Annotations;

namespace BriviNex.BaseLib
{
    // Reading an ampersand-escaped string up to a stop.
    public static partial class AmpersandEscaped
    {
        /// <summary>
        /// Unescapes the string up to the first unescaped position where the stop predicate (given the rest of the
        /// string from there) holds; an escape character makes the character after it literal.
        /// </summary>
        /// <param name="value">The escaped string.</param>
        /// <param name="stopPredicate">Whether to stop at the start of the given rest of the string.</param>
        /// <param name="unescaped">The unescaped text before the stop.</param>
        /// <param name="remainder">The rest of the string from the stop (still escaped); empty if there was no stop.</param>
        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters")]
        public static void ParseAndUnescapeUntil([NotNull] string value, [NotNull] Func<string, bool> stopPredicate,
            [NotNull] out string unescaped, [NotNull] out string remainder)
        {
            var builder = new StringBuilder(value.Length);
            int index = 0;
            while (index < value.Length)
            {
                if (value[index] == EscapeCharacter && index + 1 < value.Length)
                {
                    builder.Append(value[index + 1]);
                    index += 2;
                    continue;
                }
                if (stopPredicate(value.Substring(index)))
                    break;
                builder.Append(value[index]);
                index++;
            }
            unescaped = builder.ToString();
            remainder = value.Substring(index);
        }
    } // AmpersandEscaped
}
