/*
 * Empty class declared in the Sdk.Extensions namespace, with no members or behavior.
 */
namespace BriviNex.EasyOpc.UA.Sdk.Extensions
{
    class NamespaceDoc
    {
    }
}
