using System.Diagnostics.CodeAnalysis;

namespace BriviNex.EasyOpc.UA.Sdk.Utilities
{
    /// <summary>
    /// The OPC Foundation Sdk utilities
    /// </summary>
    // ReSharper disable once ArrangeNamespaceBody
    class NamespaceDoc
    {
    }
}
