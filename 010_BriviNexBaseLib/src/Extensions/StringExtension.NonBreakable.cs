using JetBrains.Annotations;

namespace BriviNex.BaseLib.Extensions
{
    public static partial class StringExtension
    {
        /// <summary>
        /// Returns the text with its spaces replaced by no-break spaces, so that it is never wrapped (e.g. in a designer verb).
        /// </summary>
        [NotNull]
        public static string MakeNonBreakable([NotNull] this string text)
        {
            return text.Replace(' ', '\u00A0');
        }
    }
}
