namespace BriviNex.EasyOpc.AlarmsAndEvents.Browsing
{
    /// <summary>
    ///     NamespaceDoc exists only to carry the namespace-level documentation comments.
    /// </summary>
    class NamespaceDoc
    {
    }
}
