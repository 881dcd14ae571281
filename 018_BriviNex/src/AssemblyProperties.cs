/*
 * Stamps the assembly and file version attributes and repeats the same version strings as
 * constants so code can read them at compile time.
 */
#pragma warning disable 0436 // MANAGED BY BUILDER: [ adding a new GUID with every build ].
[assembly: System.Reflection.AssemblyVersion("5.23.493.1")]
#pragma warning restore 0436 // END OF MANAGED BY BUILDER: [ adding a new GUID with every build ].
[assembly: System.Reflection.AssemblyFileVersion("5.23.493.1")]

internal static class AssemblyProperties
{
    /// <summary>
    /// Kept equal to the AssemblyVersion attribute value.
    /// </summary>
    public const string AssemblyVersion = "5.23.493.1";
    public const string AssemblyFileVersion = "5.23.493.1";
}
