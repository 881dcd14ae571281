namespace BriviNex.BaseLib.Properties
{
    /// <summary>
    /// Contains the properties (settings and resources) of the assembly.
    /// </summary>
    [System.Runtime.CompilerServices.CompilerGenerated]
    internal class NamespaceDoc
    {
    }
}
