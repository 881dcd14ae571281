/*
 * Marker type that gives the Browsing namespace a place for documentation.
 */
namespace BriviNex.EasyOpc.UA.Forms.Browsing
{
    internal class NamespaceDoc
    {
    }
}
