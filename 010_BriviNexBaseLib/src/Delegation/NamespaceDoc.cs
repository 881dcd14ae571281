namespace BriviNex.BaseLib.Delegation
{
    /// <summary>
    /// Contains classes for delegating calls to other objects.
    /// </summary>
    [System.Runtime.CompilerServices.CompilerGenerated]
    internal class NamespaceDoc
    {
    }
}
