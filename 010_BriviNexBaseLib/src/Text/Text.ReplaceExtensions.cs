using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;

namespace BriviNex.BaseLib.Text
{

#pragma warning disable 1591

/// <summary>
/// Ampersand (&amp;) escaped string.
/// </summary>
[ComVisible(false)]
public static class AmpersandEscaped
{
    /// <summary>
    /// The escape prefix put in front of each escaped character.
    /// </summary>
    public const char EscapeCharacter = '&';

    /// <summary>
    /// Replaces all occurrences of <paramref name="charToEscape" /> by an ampersand-escaped sequence in the given string.
    /// </summary>
    [System.Diagnostics.Contracts.Pure, JetBrains.Annotations.Pure, NotNull]
    [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
    [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    public static string ReplaceByEscapeSequence(
        char charToEscape,
        [NotNull]
        string value)
    {
        // The value must not be null; an empty string is allowed. The result is promised to be
        // non-null.
        ContractUtils.RequiresNotNull(value, "value");
        ContractUtils.EnsuresNotNullResult<string>();
        return ReplaceByEscapeSequence(charToEscape.ToString(), value);
    }

    /// <summary>
    /// Replaces all occurrences of characters in <paramref name="charsToEscape" />
    /// by ampersand-escaped sequences in the given string.
    /// </summary>
    [System.Diagnostics.Contracts.Pure, JetBrains.Annotations.Pure, NotNull]
    [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    public static string ReplaceByEscapeSequence(
        [NotNull]
        string charsToEscape,
        [NotNull]
        string value)
    {
        // Both strings must not be null. An empty charsToEscape is allowed by these checks.
        ContractUtils.RequiresNotNull(charsToEscape, "charsToEscape");
        ContractUtils.RequiresNotNull(value, "value");
        ContractUtils.EnsuresNotNullResult<string>();
        return BriviNex.BaseLib.AmpersandEscaped.ReplaceByEscapeSequence(charsToEscape, value);
    }
}

#pragma warning restore 1591

}
