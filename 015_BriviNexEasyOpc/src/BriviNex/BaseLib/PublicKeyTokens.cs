using System.Diagnostics.CodeAnalysis;
namespace BriviNex.BaseLib
{
    /// <summary>
    /// Contains sets of digits used as public key tokens in assembly manifest names.
    /// </summary>
    [SuppressMessage("BriviNex.Documentation", "CX5302:NamespaceDocClassForNonPublic")]
    internal static class PublicKeyTokens
    {
        /// <summary>
        /// The set of digits used as a public key token of the product assemblies, starting in 2004.
        /// </summary>
        public const string BriviNex2004 = "6faddca41dacb409";
    }
}
