/*
 * Holds the public key token that AssemblyNames appends to each assembly display name.
 */
using System.Diagnostics.CodeAnalysis;


namespace BriviNex.BaseLib
{
    [SuppressMessage("BriviNex.Documentation", "CX5302:NamespaceDocClassForNonPublic")]
    internal static class PublicKeyTokens
    {
        public const string BriviNex2004 = "6faddca41dacb409";

    } // PublicKeyTokens
} // BriviNex.BaseLib
