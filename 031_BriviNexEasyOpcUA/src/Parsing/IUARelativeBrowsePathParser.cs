using JetBrains.Annotations;

using BriviNex.BaseLib;
using BriviNex.EasyOpc.UA.AddressSpace;

namespace BriviNex.EasyOpc.UA.Parsing
{
    /// <summary>
    ///   Provides UA-specific parsing of a string to an OPC-UA relative browse path.
    /// </summary>
    internal interface IUARelativeBrowsePathParser
    {
        /// <summary>
        /// Parsed elements are added to the supplied collection, which the caller owns; a null
        /// return means success, any other value describes the error found.
        /// </summary>
        [CanBeNull]
        IStringParsingError TryParse([NotNull] string value, [CanBeNull] string defaultNamespaceUriString,
            [NotNull] UABrowsePathElementCollection browsePathElementCollection);
    }
}
