/*
 * Holds the version strings that the assembly name constants elsewhere are built from.
 */
using JetBrains.Annotations;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
internal static class AssemblyProperties
{
    [NotNull]
    public const string AssemblyVersion = "5.35.1173.1";

    [NotNull]
    public const string AssemblyFileVersion = "5.35.1173.1";
}
