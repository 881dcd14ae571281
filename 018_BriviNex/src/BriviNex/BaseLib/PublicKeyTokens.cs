namespace BriviNex.BaseLib
{
    /// <summary>
    /// BriviNex Public Key Tokens.
    /// </summary>
    static class PublicKeyTokens
    {
        /// <summary>
        /// The 4nnn+ BriviNex public key token, common for all BriviNex assemblies.
        /// </summary>
        public const string BriviNex2004 = "6faddca41dacb409";
    }
}
