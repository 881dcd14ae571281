namespace BriviNex.EasyOpc.UA.Utilities
{
    /// <summary>
    /// Internal namespace documentation.
    /// </summary>
    internal class NamespaceDoc
    {
    }
}
