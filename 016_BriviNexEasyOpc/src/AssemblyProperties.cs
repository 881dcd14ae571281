/// <summary>
/// Version constants; AssemblyVersion is concatenated into every full assembly name string.
/// </summary>
internal static class AssemblyProperties
{
    public const string AssemblyVersion = "5.35.1173.1";
    public const string AssemblyFileVersion = "5.35.1173.1";
}
