using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;

namespace BriviNex.BaseLib
{
    /// <summary>
    /// Contains methods for ampersand-escaping strings.
    /// </summary>
    [ComVisible(false)]
    public static partial class AmpersandEscaped
    {
        /// <summary>
        /// The character used to reserve/escape other characters, the ampersand ("&amp;") character.
        /// </summary>
        public const char EscapeCharacter = '&';

        /// <summary>
        /// Ampersand-escapes characters in the specified string.
        /// </summary>
        /// <param name="charToEscape">The character to be characted in the string.</param>
        /// <param name="value">The value of the string to be escaped.</param>
        /// <returns>
        /// The string with singe characters escaped by calling the <see cref="ReplaceByEscapeSequence"/> method.
        /// </returns>
        [System.Diagnostics.Contracts.Pure]
        [JetBrains.Annotations.Pure]
        [NotNull]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public static string ReplaceByEscapeSequence(char charToEscape, [NotNull] string value)
        {
            // A null value is rejected here, before any escaping is attempted.
            ContractUtils.RequiresNotNull(value, "value");
            // Callers may rely on the result never being null, so no null check is needed on the
            // returned string.
            ContractUtils.EnsuresNotNullResult<string>();

            return value.Replace(charToEscape.ToString(), EscapeCharacter.ToString() + charToEscape);
        }

        /// <summary>
        /// Ampersand-escapes certain characters in the specified string.
        /// </summary>
        /// <param name="charsToEscape">
        /// A string containing the characters to be escaped. Every character will be
        /// replaced by a sequence <see cref="EscapeCharacter"/> followed by that character.
        /// </param>
        /// <param name="value">The value of the string to be escaped.</param>
        /// <returns>
        /// The string with characters escaped by prepending the <see cref="EscapeCharacter"/>.
        /// </returns>
        [System.Diagnostics.Contracts.Pure]
        [JetBrains.Annotations.Pure]
        [NotNull]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public static string ReplaceByEscapeSequence([NotNull] string charsToEscape, [NotNull] string value)
        {
            // Both arguments are checked before anything else runs. An empty charsToEscape is
            // still accepted.
            ContractUtils.RequiresNotNull(charsToEscape, "charsToEscape");
            ContractUtils.RequiresNotNull(value, "value");
            // The result is declared non-null, so callers can chain string operations on it
            // directly.
            ContractUtils.EnsuresNotNullResult<string>();

            var builder = new System.Text.StringBuilder(value.Length);
            foreach (char c in value)
            {
                if (charsToEscape.IndexOf(c) >= 0)
                    builder.Append(EscapeCharacter);
                builder.Append(c);
            }
            return builder.ToString();
        }
    }
}
