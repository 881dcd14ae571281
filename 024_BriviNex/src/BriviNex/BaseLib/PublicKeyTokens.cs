using System.Diagnostics.CodeAnalysis;

namespace BriviNex.BaseLib
{
    /// <summary>
    /// Contains public key tokens for public key pairs in use by %BriviNex.BaseLib
    /// </summary>
    [SuppressMessage("BriviNex.Documentation", "CX5302:NamespaceDocClassForNonPublic")]
    static class PublicKeyTokens
    {
        /// <summary>
        /// The public key token for the assemblies signed with BriviNex 2004 key.
        /// </summary>
        public const string BriviNex2004 = "6faddca41dacb409";
    }
}
