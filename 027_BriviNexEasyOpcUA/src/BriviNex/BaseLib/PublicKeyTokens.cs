using System.Diagnostics.CodeAnalysis;

namespace BriviNex.BaseLib
{
    // All our outer assemblies are now strong-named.
    [SuppressMessage("BriviNex.Documentation", "CX5302:NamespaceDocClassForNonPublic")]
    internal static class PublicKeyTokens
    {
        /// <summary>
        /// Must equal the PublicKeyToken inside every full assembly name string.
        /// </summary>
        public const string BriviNex2004 = "6faddca41dacb409";
    }
}
