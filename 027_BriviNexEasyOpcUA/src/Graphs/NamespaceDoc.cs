namespace BriviNex.EasyOpc.UA.Graphs
{
    /// <summary>
    /// This class is a container for documentation only.
    /// </summary>
    class NamespaceDoc
    {
    }
}
