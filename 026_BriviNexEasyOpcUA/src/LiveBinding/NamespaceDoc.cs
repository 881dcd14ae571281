/*
 * Adds only an empty class to this namespace.
 */
namespace BriviNex.EasyOpc.UA.LiveBinding
{
    /// <summary>
    /// No access modifier, so it is internal to its assembly.
    /// </summary>
    class NamespaceDoc
    {
    }
}
