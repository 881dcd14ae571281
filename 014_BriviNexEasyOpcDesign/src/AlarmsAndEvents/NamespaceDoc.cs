namespace BriviNex.EasyOpc.Design.AlarmsAndEvents
{
    // ReSharper disable ClassNeverInstantiated.Global
    /// <summary>
    /// <b>NamespaceDoc</b> is a placeholder class to attach namespace-level documentation to.
    /// It is not useful as a class.
    /// </summary>
    internal class NamespaceDoc
    {
    }


}
