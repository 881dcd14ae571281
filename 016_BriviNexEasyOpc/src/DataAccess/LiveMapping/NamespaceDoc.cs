/*
 * Declares an empty internal class with no members in the live mapping namespace.
 */
using System.Runtime.CompilerServices;

namespace BriviNex.EasyOpc.DataAccess.LiveMapping
{
    internal class NamespaceDoc
    {
    }
}
