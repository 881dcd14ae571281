/*
 * Declares an empty internal class in the extensions namespace, with no members or behavior.
 */
namespace BriviNex.EasyOpc.DataAccess.LiveMapping.Extensions
{
    class NamespaceDoc
    {
    }
}
