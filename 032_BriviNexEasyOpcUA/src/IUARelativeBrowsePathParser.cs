/*
 * Parses a relative browse-path string with an optional default namespace URI, returning the
 * outcome as a UABrowsePathFormatError and taking a caller-supplied list for the path elements;
 * its contracts sit in a separate contract class.
 */
using System.Collections.Generic;
using System.Diagnostics.Contracts;

using JetBrains.Annotations;

namespace BriviNex.EasyOpc.UA
{
    [ContractClass(typeof(IUARelativeBrowsePathParserContract))]
    internal interface IUARelativeBrowsePathParser
    {
        UABrowsePathFormatError TryParse([NotNull] string value, [CanBeNull] string defaultNamespaceUriString, [NotNull] List<UABrowsePathElement> browsePathElementList);
    }
}
