using System.Runtime.CompilerServices;

namespace BriviNex.EasyOpc.UA.Reactive
{
    // This is an internal class
    internal class NamespaceDoc
    {
    }
}
