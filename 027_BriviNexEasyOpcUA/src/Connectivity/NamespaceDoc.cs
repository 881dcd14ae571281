namespace BriviNex.EasyOpc.UA.Connectivity
{
    /// <exclude/>
    class NamespaceDoc
    {
    }
}
