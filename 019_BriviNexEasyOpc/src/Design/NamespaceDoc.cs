namespace BriviNex.EasyOpc.Design
{
    /// <summary>
    /// Declares no members; it only makes the namespace BriviNex.EasyOpc.Design exist in the
    /// assembly.
    /// </summary>
    internal class NamespaceDoc
    {
    }
}
