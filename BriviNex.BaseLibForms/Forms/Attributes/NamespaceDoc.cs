namespace BriviNex.BaseLib.Forms.Attributes
{
    /// <summary>
    /// Declares no members; it only makes the namespace BriviNex.BaseLib.Forms.Attributes exist in
    /// the assembly (019's node presentations import it).
    /// </summary>
    internal class NamespaceDoc
    {
    }
}
