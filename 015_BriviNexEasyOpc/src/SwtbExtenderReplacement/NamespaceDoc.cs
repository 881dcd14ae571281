#if (!NODOC)
namespace BriviNex.EasyOpc.SwtbExtenderReplacement
{
    // This class used only for namespace and assembly documentation.
    class NamespaceDoc
    {
    }
}
#endif
