/*
 * Declares one internal class with no members in the LiveBinding namespace.
 */
using System.Runtime.CompilerServices;

namespace BriviNex.EasyOpc.UA.LiveBinding
{

internal class NamespaceDoc
{
}

}
