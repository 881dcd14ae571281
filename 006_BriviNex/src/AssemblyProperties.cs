/// <summary>
/// Branch label and version strings kept as compile-time constants.
/// </summary>
internal static class AssemblyProperties
{
    public const string AssemblyBranch = "2018.2";
    public const string AssemblyVersion = "5.53.405.1";
    public const string AssemblyFileVersion = "5.53.405.1";
}
