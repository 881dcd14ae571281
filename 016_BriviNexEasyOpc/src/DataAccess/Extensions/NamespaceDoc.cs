namespace BriviNex.EasyOpc.DataAccess.Extensions
{
    /// <summary>
    /// The <c>BriviNex.EasyOpc.DataAccess.Extensions</c> namespace contains data types with
    /// minimal usage ambiguity used in EasyDAClient extensions.
    /// </summary>
    internal class NamespaceDoc
    {
    }
}
