using System.Reflection;

[assembly: AssemblyVersion(AssemblyProperties.AssemblyVersion)]
[assembly: AssemblyFileVersion(AssemblyProperties.AssemblyFileVersion)]

/// <summary>
/// Both versions match the Version part of every name in AssemblyNames.
/// </summary>
internal static class AssemblyProperties
{
    public const string AssemblyVersion = "5.35.1173.1";
    public const string AssemblyFileVersion = "5.35.1173.1";
}
