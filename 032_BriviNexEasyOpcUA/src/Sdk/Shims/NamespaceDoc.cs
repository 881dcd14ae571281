/*
 * Empty class declared in the Sdk.Shims namespace, with no members or behavior.
 */
namespace BriviNex.EasyOpc.UA.Sdk.Shims
{
    class NamespaceDoc
    {
    }
}
