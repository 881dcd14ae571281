// ReSharper disable CheckNamespace

namespace BriviNex.BaseLib.Security.Cryptography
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
        /// Kept empty and public because a namespace documentation type must have an empty public
        /// constructor; it has no behavior.
        /// </summary>
        public NamespaceDoc()
        {
        }
    }
}
