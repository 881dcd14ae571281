using System.Reflection;

// The assembly version that AssemblyProperties repeats for AssemblyNames.
[assembly: AssemblyVersion(AssemblyProperties.AssemblyVersion)]
[assembly: AssemblyFileVersion(AssemblyProperties.AssemblyFileVersion)]
