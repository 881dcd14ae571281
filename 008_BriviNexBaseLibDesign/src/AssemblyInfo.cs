using System.Reflection;

// The version every [Editor] string names this assembly by.
[assembly: AssemblyVersion("5.35.1173.1")]
[assembly: AssemblyFileVersion("5.35.1173.1")]
