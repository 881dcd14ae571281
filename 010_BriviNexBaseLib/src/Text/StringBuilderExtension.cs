using System;
using System.Text;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Text
{
    /// <summary>
    /// Extension methods for <see cref="StringBuilder"/>.
    /// </summary>
    [CLSCompliant(true)]
    public static class StringBuilderExtension
    {
        /// <summary>
        /// Appends the non-empty portions, each separated by a space from the text before it.
        /// </summary>
        [NotNull]
        public static StringBuilder SpaceSeparatedPortion([NotNull] this StringBuilder stringBuilder, [NotNull] params string[] portions)
        {
            foreach (string portion in portions)
            {
                if (string.IsNullOrEmpty(portion))
                    continue;
                if (stringBuilder.Length != 0)
                    stringBuilder.Append(' ');
                stringBuilder.Append(portion);
            }
            return stringBuilder;
        }
    } // StringBuilderExtension
}
