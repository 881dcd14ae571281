// ReSharper disable CheckNamespace

namespace BriviNex.BaseLib.Security.Cryptography.X509Certificates.Extensions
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
        /// Left empty and public to meet the namespace documentation rules in the remarks above;
        /// nothing calls into this class.
        /// </summary>
        public NamespaceDoc()
        {
        }
    }
}
