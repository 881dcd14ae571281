using System.Reflection;

[assembly: AssemblyVersion(AssemblyProperties.AssemblyVersion)]
[assembly: AssemblyFileVersion(AssemblyProperties.AssemblyFileVersion)]

// This is a generated file - do not edit.

/// <summary>
/// Contains assembly properties that are changing from build to build.
/// </summary>
// This type is intentionally internal.
// If it were public, there would be a risk that a third-party type with the same name would be identified as this type.
internal static class AssemblyProperties
{
#region Constants

    /// <summary>
    /// Version of the assembly (assembly property AssemblyVersion).
    /// The dotted quad pattern is enforced by .NET for this attribute, even though the actual string can be arbitrary.
    /// </summary>
    public const string AssemblyVersion = "5.35.1173.1";

    /// <summary>
    /// Version of the assembly (assembly property AssemblyFileVersion).
    /// The dotted quad pattern is not enforced by .NET for this attribute.
    /// </summary>
    public const string AssemblyFileVersion = "5.35.1173.1";

#endregion
}
