namespace BriviNex.BaseLib
{
    /// <summary>
    /// Public key tokens of BriviNex assemblies.
    /// </summary>
    static class PublicKeyTokens
    {
        /// <summary>Public key token of all BriviNex assemblies built under BriviNex version 2004 and later.<br/> Signing key authority: "BriviNex".</summary>
        public const string BriviNex2004 = "6faddca41dacb409";
    }
}
