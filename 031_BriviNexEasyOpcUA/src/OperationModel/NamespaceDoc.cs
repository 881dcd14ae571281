namespace BriviNex.EasyOpc.UA.OperationModel
{
    /// <summary>
    /// The <c>BriviNex.EasyOpc.UA.OperationModel</c> namespace contains the arguments and results of the operations
    /// of the OPC UA client.
    /// </summary>
    internal class NamespaceDoc
    {
    }
}
