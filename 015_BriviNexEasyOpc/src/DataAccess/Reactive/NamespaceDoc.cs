using System.Runtime.CompilerServices;

namespace BriviNex.EasyOpc.DataAccess.Reactive
{
    /// <summary>
    /// A placeholder for namespace-level documentation and other attributes.
    /// </summary>
    [CompilerGenerated]
    internal class NamespaceDoc
    {
    }
}
