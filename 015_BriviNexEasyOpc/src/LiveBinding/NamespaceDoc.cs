#if (!NODOC)
namespace BriviNex.EasyOpc.LiveBinding
{
    // This class used only for namespace and assembly documentation.
    class NamespaceDoc
    {
    }
}
#endif
