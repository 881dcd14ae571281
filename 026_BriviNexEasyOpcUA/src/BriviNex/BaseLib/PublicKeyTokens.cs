using System.Diagnostics.CodeAnalysis;

namespace BriviNex.BaseLib
{
    /// <summary>
    /// Provides constants that specify public key of the product's strong-name signing key.
    /// </summary>
    [SuppressMessage("BriviNex.Documentation", "CX5302:NamespaceDocClassForNonPublic")]
    static class PublicKeyTokens
    {
        /// <summary>
        /// Public key token, in lowercase hexadecimal notation, for &quot;BriviNex - 2004&quot; StrongNameKey.snk.
        /// </summary>
        public const  string BriviNex2004 = "6faddca41dacb409";
    }
}
