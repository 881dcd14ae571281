/// <summary>
/// Assembly properties generated during build.
/// </summary>
// ReSharper disable once CheckNamespace
internal static class AssemblyProperties
{
    /// <summary>
    /// Combined into every assembly name this package resolves. A change here changes which library
    /// version the Toolbox loads.
    /// </summary>
    public const string AssemblyVersion = "5.34.395.1";
    public const string AssemblyFileVersion = "5.34.395.1";
}
