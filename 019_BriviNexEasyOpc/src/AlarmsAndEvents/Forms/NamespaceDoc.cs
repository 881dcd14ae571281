namespace BriviNex.EasyOpc.AlarmsAndEvents.Forms
{
    /// <summary>
    /// OPC AE Classic .NET Forms Edition.
    /// </summary>
    internal class NamespaceDoc
    {
    }
}
