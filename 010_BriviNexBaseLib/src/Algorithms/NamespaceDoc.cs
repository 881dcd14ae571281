/*
 * Empty internal class in the Algorithms namespace; it has no members.
 */
namespace BriviNex.BaseLib.Algorithms
{

#pragma warning disable 1591
internal class NamespaceDoc
{
}
#pragma warning restore 1591

}
