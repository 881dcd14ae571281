namespace BriviNex.BaseLib.ObjectSpace
{
    /// <summary>
    /// <see cref="BriviNex.BaseLib.ObjectSpace"/> namespace.
    /// </summary>
    class NamespaceDoc
    {
    }
}
