/*
 * Declares the internal parser contract for relative browse paths, whose parsed elements go into a
 * caller-supplied collection instead of being returned.
 */
using System.Diagnostics.Contracts;
using BriviNex.BaseLib;
using JetBrains.Annotations;
using BriviNex.EasyOpc.UA.AddressSpace;

namespace BriviNex.EasyOpc.UA.Parsing
{
    /// <exclude/>
    [ContractClass(typeof(IUARelativeBrowsePathParserContract))]
    internal interface IUARelativeBrowsePathParser
    {
        /// <summary>
        /// The default namespace URI may be null; the result is an optional parsing error.
        /// </summary>
        [CanBeNull]
        IStringParsingError TryParse([NotNull] string value, [CanBeNull] string defaultNamespaceUriString, [NotNull] UABrowsePathElementCollection browsePathElementCollection);

    }
}
