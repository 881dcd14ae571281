/*
 * Declares an empty internal class in the live mapping namespace, with no members or behavior.
 */
namespace BriviNex.EasyOpc.DataAccess.LiveMapping
{
    class NamespaceDoc
    {
    }
}
