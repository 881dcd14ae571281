/*
 * Holds the public key token as a compile-time constant for the PublicKeyToken= part of assembly
 * display names.
 */
#pragma warning disable 1591 // Missing XML comment for publicly visible type or member (for module AssemblyInfo).

using System.Diagnostics.CodeAnalysis;

namespace BriviNex.BaseLib
{
    [SuppressMessage("BriviNex.Documentation", "CX5302:NamespaceDocClassForNonPublic")]
    internal static class PublicKeyTokens
    {
        /// <summary>
        /// This must stay a const rather than a static readonly field, because AssemblyNames
        /// concatenates it into const strings.
        /// </summary>
        public const string BriviNex2004 = "6faddca41dacb409";
    }
}
#pragma warning restore 1591 // Missing XML comment for publicly visible type or member (for module AssemblyInfo).
