/// <summary>
/// Version strings that are joined into the strong assembly names in both AssemblyNames classes.
/// </summary>
internal static class AssemblyProperties
{
    public const string AssemblyVersion = "5.35.1173.1";
    public const string AssemblyFileVersion = "5.35.1173.1";
}
