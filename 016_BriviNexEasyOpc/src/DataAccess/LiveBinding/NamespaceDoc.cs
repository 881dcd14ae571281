/*
 * Declares an empty internal class inside the LiveBinding namespace.
 */
namespace BriviNex.EasyOpc.DataAccess.LiveBinding
{

internal class NamespaceDoc
{
}

}
