namespace BriviNex.EasyOpc.DataAccess.Extensions
{
    /// <summary>
    /// Namespace documentation; never instantiated.
    /// </summary>
    class NamespaceDoc
    {
    }
}
