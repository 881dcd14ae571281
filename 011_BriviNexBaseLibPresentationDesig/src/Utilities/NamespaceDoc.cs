/*
 * Declares an empty internal class in the utilities namespace, with no members.
 */
namespace BriviNex.BaseLib.Presentation.Design.Utilities
{
    internal class NamespaceDoc
    {
    }
}
