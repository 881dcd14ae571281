/*
 * Defines the assembly and file version strings as compile-time constants.
 */
using System.Reflection;


internal static class AssemblyProperties
{
    public const string AssemblyVersion = "5.34.395.1";
    public const string AssemblyFileVersion = "5.34.395.1";
}
