using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using JetBrains.Annotations;

namespace BriviNex.EasyOpc.UA.AddressSpace
{
    /// <summary>
    /// Declares the fields and properties of the UAQualifiedName class exposed thru COM and presented in object browsers.
    /// </summary>
    /// <seealso cref="UAQualifiedName"/>
    [ComVisible(false)]
    public interface IUAQualifiedName
    {
        /// <summary>
        /// Returns a string using the form "NamespaceUri:Name".
        /// </summary>
        [NotNull]
        string ExpandedText { get; }

        /// <summary>
        /// Determines whether this object is null, i.e. is one of the available null values for this type.
        /// </summary>
        bool IsNull { get; }

        /// <summary>
        /// Browse name string.
        /// </summary>
        [NotNull]
        string Name { get; }

        /// <summary>
        /// Namespace URI string.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1056:UriPropertiesShouldNotBeStrings")]
        [NotNull]
        string NamespaceUriString { get; }
    }
}
