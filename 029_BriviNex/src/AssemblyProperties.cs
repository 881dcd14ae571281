using System.Reflection;

// Assembly properties that are shared among other assemblies.
// IMPORTANT: This file has to be linked into exactly one assembly project in any group sharing such properties, usually a assembly with highest version.
// When doing that, check whether particular defines are relevant for the assembly.

[assembly: AssemblyVersion(AssemblyProperties.AssemblyVersion)]
[assembly: AssemblyFileVersionAttribute(AssemblyProperties.AssemblyFileVersion)]


/// <summary>
/// The version is compiled into constants, so every assembly name built from it changes along with
/// any version bump.
/// </summary>
internal static class AssemblyProperties
{
#pragma warning disable 1591

    /// <summary>
    /// AssemblyNames uses this value to build strong names, so it must match the version the
    /// referenced assemblies are actually built with.
    /// </summary>
    public const string AssemblyVersion = "5.23.493.1";
    public const string AssemblyFileVersion = "5.23.493.1";

#pragma warning restore 1591
}
