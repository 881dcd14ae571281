/*
 * Holds the public key token string that AssemblyNames appends to every strong assembly name.
 */
using System.Diagnostics.CodeAnalysis;

namespace BriviNex.BaseLib
{
    [SuppressMessage("BriviNex.Documentation", "CX5302:NamespaceDocClassForNonPublic")]
    internal static class PublicKeyTokens
    {
        public const string BriviNex2004 = "6faddca41dacb409";
    }
}
