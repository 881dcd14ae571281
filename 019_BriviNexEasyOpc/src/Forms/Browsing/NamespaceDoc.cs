namespace BriviNex.EasyOpc.Forms.Browsing
{
    /// <summary>
    /// Declares no members; it only makes the namespace BriviNex.EasyOpc.Forms.Browsing exist in
    /// the assembly.
    /// </summary>
    internal class NamespaceDoc
    {
    }
}
