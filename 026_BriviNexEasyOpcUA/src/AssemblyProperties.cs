using System.Reflection;
using JetBrains.Annotations;

[assembly: AssemblyVersion(AssemblyProperties.AssemblyVersion)]
[assembly: AssemblyFileVersion(AssemblyProperties.AssemblyFileVersion)]

static internal class AssemblyProperties
{
    // Version information for an assembly consists of the following four values:
    //      Major Version
    //      Minor Version 
    //      Build Number
    //      Revision
    public const string AssemblyVersion = "5.35.1173.1";
    /// <summary>
    /// Keep this equal to the Version part of the assembly identity strings elsewhere, which all
    /// name 5.35.1173.1.
    /// </summary>
    public const string AssemblyFileVersion = "5.35.1173.1";
}
