using System;
using System.Xml;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Xml
{
    /// <summary>
    /// Utilities for <see cref="XmlQualifiedName"/>.
    /// </summary>
    [CLSCompliant(true)]
    public static class XmlQualifiedNameUtilities
    {
        /// <summary>
        /// Parses the form <see cref="XmlQualifiedName.ToString()"/> gives ("namespace:name", or "name" alone).
        /// A name without a namespace is placed in <paramref name="defaultNamespace"/>; an empty string gives
        /// <see cref="XmlQualifiedName.Empty"/>.
        /// </summary>
        [NotNull]
        public static XmlQualifiedName Parse([NotNull] string s, [CanBeNull] string defaultNamespace)
        {
            if (s.Length == 0)
                return XmlQualifiedName.Empty;
            // The namespace (often a URI) may itself contain colons; the name cannot.
            int colonIndex = s.LastIndexOf(':');
            if (colonIndex < 0)
                return new XmlQualifiedName(s, defaultNamespace);
            return new XmlQualifiedName(s.Substring(colonIndex + 1), s.Substring(0, colonIndex));
        }
    } // XmlQualifiedNameUtilities
}
