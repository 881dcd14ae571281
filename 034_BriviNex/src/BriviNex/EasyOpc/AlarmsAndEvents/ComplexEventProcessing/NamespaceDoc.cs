#pragma warning disable 1591
namespace BriviNex.EasyOpc.AlarmsAndEvents.ComplexEventProcessing
{
    /// <summary>
    /// Classes related to OPC A&amp;E event notifications in complex event processing (CEP).
    /// </summary>
    internal class NamespaceDoc
    {
    }
}
#pragma warning restore 1591
