using System.Runtime.CompilerServices;

namespace BriviNex.EasyOpc.DataAccess.Utilities
{
    /// <summary>
    /// A placeholder for namespace-level documentation and other attributes.
    /// </summary>
    [CompilerGenerated]
    internal class NamespaceDoc
    {
    }
}
