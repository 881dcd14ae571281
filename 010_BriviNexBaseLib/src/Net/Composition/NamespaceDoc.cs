namespace BriviNex.BaseLib.Net.Composition
{
    /// <summary>
    /// Contains classes for composing network-related objects.
    /// </summary>
    [System.Runtime.CompilerServices.CompilerGenerated]
    internal class NamespaceDoc
    {
    }
}
