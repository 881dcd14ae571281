using System.Diagnostics.CodeAnalysis;


namespace BriviNex.BaseLib
{
    /// <summary>
    /// Internal with its suppression, so no namespace documentation class is needed.
    /// </summary>
    [SuppressMessage("BriviNex.Documentation", "CX5302:NamespaceDocClassForNonPublic")]
    static class PublicKeyTokens
    {
        /// <summary>
        /// The public key token of the common certificate used to sign most recent assemblies.
        /// </summary>
        public const string BriviNex2004 = "6faddca41dacb409";
    }
}
