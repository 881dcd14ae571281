using System.Runtime.CompilerServices;
using BriviNex.EasyOpc.UA.Reactive;

namespace BriviNex.EasyOpc.UA.Reactive
{
    /// <summary>
    /// The namespace for the <strong>EasyOPC UA Extensions Component Suite</strong>.
    /// </summary>
    /// <remarks>
    /// Classes in this namespace provide a bridge between event-based implementation usually found in user-interface frameworks
    /// and the <a href="http://en.wikipedia.org/wiki/Reactive_programming">reactive programming</a> as implemented by
    /// Microsoft's <a href="http://msdn.microsoft.com/en-us/library/dd990377.aspx">Rx.NET</a> library.
    /// </remarks>
    [CompilerGenerated]
    class NamespaceDoc
    {
    }
}
