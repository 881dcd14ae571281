namespace BriviNex.BaseLib
{

/// <summary>
/// The class contains literal constants holding strings of public key tokens used for BriviNex
/// assemblies.
/// </summary>
internal static class PublicKeyTokens
{
    /// <summary>
    /// Strong name (public key token) that is part of all BriviNex Classic assemblies.
    /// </summary>
    public const string BriviNex2004 = "6faddca41dacb409";

}
}
