using System.Diagnostics.CodeAnalysis;

namespace BriviNex.BaseLib
{
    /// <summary>
    /// Public key tokens of assemblies.
    /// </summary>
    [SuppressMessage("BriviNex.Documentation", "CX5302:NamespaceDocClassForNonPublic")]
    internal static class PublicKeyTokens
    {
        /// <summary>
        /// Every strong name in AssemblyNames embeds this token; if it changes, all of them must be
        /// updated together.
        /// </summary>
        public const string BriviNex2004 = "6faddca41dacb409";
    }
}
