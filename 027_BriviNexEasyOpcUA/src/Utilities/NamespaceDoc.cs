namespace BriviNex.EasyOpc.UA.Utilities
{
    /// <summary>
    /// NamespaceDoc class is needed to have a place for the examples that apply to the entire namespace.
    /// This class must be in the documented namespace.
    /// </summary>
    // No Remarks section for this class. (If text needed, change to 'internal static class' and move text to namespace file.)
    internal class NamespaceDoc
    {
    }
}
