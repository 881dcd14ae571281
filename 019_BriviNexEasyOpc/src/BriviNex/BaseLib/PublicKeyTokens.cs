/*
 * Keeps the public key token as one constant; the AssemblyNames entries repeat the same literal
 * text.
 */
using System.Diagnostics.CodeAnalysis;
using BriviNex.EasyOpc;

namespace BriviNex.BaseLib
{
    [SuppressMessage("BriviNex.Documentation", "CX5302:NamespaceDocClassForNonPublic")]
    internal static class PublicKeyTokens
    {
        public const string BriviNex2004 = "6faddca41dacb409";
    }
}
