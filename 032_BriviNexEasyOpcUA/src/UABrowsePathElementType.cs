/*
 * Names the four kinds of element a UA browse path may hold.
 */
namespace BriviNex.EasyOpc.UA
{
    public enum UABrowsePathElementType
    {
        AnyHierarchical,
        AnyComponent,
        ForwardReference,
        InverseReference,
    }
}
