using System.Diagnostics.CodeAnalysis;

namespace BriviNex.BaseLib
{
    // This type is intentionally internal.
    // If it were public, there would be a risk that a third-party type with the same name would be identified as this type.
    /// <summary>
    /// Tokenized public keys of various assemblies.
    /// </summary>
    [SuppressMessage("BriviNex.Documentation", "CX5302:NamespaceDocClassForNonPublic")]
    internal static class PublicKeyTokens
    {
        /// <summary>Token of the public key of the product assemblies.</summary>
        public const string BriviNex2004 = "6faddca41dacb409";
    }
}
