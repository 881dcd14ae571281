using System.Text;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Text.Extensions
{
    /// <summary>
    /// <see cref="StringBuilder"/> calls whose results are never null.
    /// </summary>
    public static class ContractStringBuilderExtension
    {
        /// <summary>Appends the string; returns the builder.</summary>
        [NotNull]
        public static StringBuilder AppendWithContract([NotNull] this StringBuilder stringBuilder, [CanBeNull] string value)
        {
            return stringBuilder.Append(value);
        }

        /// <summary>The text built so far.</summary>
        [NotNull]
        public static string ToStringWithContract([NotNull] this StringBuilder stringBuilder)
        {
            return stringBuilder.ToString();
        }
    } // ContractStringBuilderExtension
}
