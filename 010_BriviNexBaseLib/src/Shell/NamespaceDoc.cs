namespace BriviNex.BaseLib.Shell
{
    /// <exclude/>
    class NamespaceDoc
    {
    }
}
