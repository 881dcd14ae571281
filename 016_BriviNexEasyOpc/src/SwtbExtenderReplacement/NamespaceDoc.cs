namespace BriviNex.EasyOpc.SwtbExtenderReplacement
{
    /// <summary>
    /// Documentation-only class for the namespace.
    /// </summary>
    internal class NamespaceDoc
    {
    }
}
