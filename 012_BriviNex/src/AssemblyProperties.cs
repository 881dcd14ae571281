// ReSharper disable once CheckNamespace

// This same specification for assembly version appears twice
// - in AssemblyInfo.cs
// - here for use in the code and in T4 templates
internal static class AssemblyProperties
{
    /// <summary>
    /// Must equal the value in AssemblyInfo.cs, because AssemblyNames builds strong names from it.
    /// </summary>
    public const string AssemblyVersion = "5.35.1173.1";
    public const string AssemblyFileVersion = "5.35.1173.1";
}
