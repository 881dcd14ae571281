namespace BriviNex.EasyOpc.DataAccess.Generic
{
    /// <summary>
    /// The <c>BriviNex.EasyOpc.DataAccess.Generic</c> namespace contains generic data types with
    /// minimal usage ambiguity used in EasyDAClient extensions.
    /// </summary>
    internal class NamespaceDoc
    {
    }
}
