namespace BriviNex.BaseLib.Licensing
{
    /// <summary>
    /// <see cref="BriviNex.BaseLib.Licensing"/> namespace.
    /// </summary>
    class NamespaceDoc
    {
    }
}
