using System.Diagnostics.CodeAnalysis;

namespace BriviNex.BaseLib
{
// ReSharper disable CheckNamespace
#pragma warning disable 1591
    /// <summary>
    ///     Constants identifying public key tokens for all libraries in this product.
    /// </summary>
    [SuppressMessage("BriviNex.Documentation", "CX5302:NamespaceDocClassForNonPublic")]
    internal static class PublicKeyTokens
    {
        /// <summary>
        /// Sixteen hex digits, the 8-byte token form used in strong names; every assembly name in
        /// this product embeds it, so it must match the signing key.
        /// </summary>
        public const string BriviNex2004 = "6faddca41dacb409";
    }
#pragma warning restore 1591
}
