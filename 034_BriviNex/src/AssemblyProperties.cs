// ReSharper disable once InconsistentNaming
internal static class AssemblyProperties
{
    /// <summary>
    /// Keep both values equal; AssemblyVersion changes binding identity, while AssemblyFileVersion
    /// does not.
    /// </summary>
    public const string AssemblyVersion = "5.23.493.1";
    public const string AssemblyFileVersion = "5.23.493.1";
}
