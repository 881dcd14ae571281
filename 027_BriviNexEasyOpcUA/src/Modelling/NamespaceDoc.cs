/*
 * Empty class in the Modelling namespace that declares no members.
 */
namespace BriviNex.EasyOpc.UA.Modelling
{
#region Using Directives

#endregion
    class NamespaceDoc
    {
    }
}
