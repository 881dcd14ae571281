namespace BriviNex.EasyOpc.DataAccess.Generic
{
    /// <summary>
    /// Namespace documentation; never instantiated.
    /// </summary>
    class NamespaceDoc
    {
    }
}
