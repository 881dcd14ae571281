/*
 * Declares one empty internal class, with no members or behavior, in this namespace.
 */
namespace BriviNex.EasyOpc.UA.OperationModel
{
    internal class NamespaceDoc
    {
    }
}
