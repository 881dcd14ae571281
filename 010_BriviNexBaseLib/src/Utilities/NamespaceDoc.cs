namespace BriviNex.BaseLib.Utilities
{
    /// <exclude/>
    class NamespaceDoc
    {
    }
}
