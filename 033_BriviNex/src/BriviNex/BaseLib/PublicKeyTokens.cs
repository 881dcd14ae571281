using CodeAnalysis = System.Diagnostics.CodeAnalysis;

namespace BriviNex.BaseLib
{
    /// <summary>
    /// Shared token for all the strong names in both AssemblyNames classes.
    /// </summary>
    [CodeAnalysis.SuppressMessageAttribute("BriviNex.Documentation", "CX5302:NamespaceDocClassForNonPublic")]
    internal static class PublicKeyTokens
    {
        /// <summary>
        /// Public key token to identify delay-signed strong-name assemblies.
        /// </summary>
        public const string BriviNex2004 = "6faddca41dacb409";
    }
}
