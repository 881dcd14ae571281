/*
 * Declares an empty internal class with no members in this namespace.
 */
namespace BriviNex.EasyOpc.Design.DataAccess
{
    internal class NamespaceDoc
    {
    }
}
