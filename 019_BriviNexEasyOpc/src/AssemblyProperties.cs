/*
 * Both assembly attributes read one constant, since attribute arguments must be compile-time
 * constants.
 */
using System.Reflection;

[assembly: AssemblyVersion(AssemblyProperties.AssemblyVersion)]
[assembly: AssemblyFileVersion(AssemblyProperties.AssemblyFileVersion)]

internal static class AssemblyProperties
{
    public const string AssemblyVersion = "5.35.1173.1";
    public const string AssemblyFileVersion = AssemblyVersion;
}
