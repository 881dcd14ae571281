// ReSharper disable CheckNamespace
// ReSharper disable ConvertToStaticClass

namespace BriviNex.BaseLib.Security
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
        /// Stays an empty public constructor, and the class stays non-static, because namespace
        /// documentation types must meet both criteria.
        /// </summary>
        public NamespaceDoc()
        {
        }
    }
}
