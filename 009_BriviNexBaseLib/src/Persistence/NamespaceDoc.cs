// ReSharper disable CheckNamespace

namespace BriviNex.BaseLib.Persistence
{
    /// <summary>
    /// NamespaceDoc is used purely to host namespace-level documentation. It contains no functionality.
    /// </summary>
    /// <remarks>
    /// A type that documents a namespace must meet these criteria:
    /// - is named NamespaceDoc
    /// - is a class
    /// - is in the namespace being documented (and typically in Namespace.cs)
    /// - has an empty public constructor
    /// - is internal
    /// </remarks>
    internal class NamespaceDoc
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NamespaceDoc"/> class.
        /// </summary>
        public NamespaceDoc()
        {
        }
    }
}
