/// <summary>
/// Holds matching assembly and file version strings as compile-time constants.
/// </summary>
internal static class AssemblyProperties
{
    public const string AssemblyVersion = "5.35.1173.1";
    public const string AssemblyFileVersion = "5.35.1173.1";
}
