/*
 * Declares one internal class with no members in the LiveMapping namespace.
 */
using System.Runtime.CompilerServices;

namespace BriviNex.EasyOpc.UA.LiveMapping
{

internal class NamespaceDoc
{
}

}
