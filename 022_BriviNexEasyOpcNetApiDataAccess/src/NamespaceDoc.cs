namespace BriviNex.EasyOpc.NetApi.DataAccess
{
    /// <summary>
    /// OPC Data Access API (.NET Version, BriviNex Edition).
    /// </summary>
    internal class NamespaceDoc
    {
    }
}
