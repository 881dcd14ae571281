/*
 * An empty internal class with no members, state or behavior.
 */
namespace BriviNex.BaseLib.Browsing
{
    internal class NamespaceDoc { }
}
