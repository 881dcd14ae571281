#pragma warning disable 1591
namespace BriviNex.EasyOpc.DataAccess.ComplexEventProcessing
{
    /// <summary>
    /// Classes related to query events on <see cref="EasyDAClient.ItemChangedEvent"/> and similar, which can be used in complex event processing (CEP).
    /// </summary>
    internal class NamespaceDoc
    {
    }
}
#pragma warning restore 1591
