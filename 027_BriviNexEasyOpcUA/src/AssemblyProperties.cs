// ReSharper disable once CheckNamespace
internal static class AssemblyProperties
{
    /// <summary>
    /// Must match the Version part of every assembly name string below.
    /// </summary>
    public const string AssemblyVersion = "5.35.1173.1";
    public const string AssemblyFileVersion = "5.35.1173.1";
}
