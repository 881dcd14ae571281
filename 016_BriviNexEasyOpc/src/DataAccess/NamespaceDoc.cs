namespace BriviNex.EasyOpc.DataAccess
{
    /// <summary>
    /// Classes and types supporting the <c>BriviNex.EasyOpc.DataAccess</c> namespace.
    /// </summary>
    /// <remarks>
    /// This class is used by Visual Studio's documentation system, namely in the “Add Using Directive” command.
    /// </remarks>
    internal class NamespaceDoc
    {
    }
}
