/*
 * Supplies the Code Contracts preconditions attached to every IUARelativeBrowsePathParser.TryParse
 * implementation: the input string and the output element list must be non-null, while the default
 * namespace URI gets no check here.
 */
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using BriviNex.BaseLib.Contracts;

namespace BriviNex.EasyOpc.UA
{
    [ContractClassFor(typeof(IUARelativeBrowsePathParser))]
    abstract class IUARelativeBrowsePathParserContract : IUARelativeBrowsePathParser
    {
        public UABrowsePathFormatError TryParse(string value, string defaultNamespaceUriString,
            List<UABrowsePathElement> browsePathElementList)
        {
            ContractUtils.RequiresNotNull(value, "value");
            ContractUtils.RequiresNotNull(browsePathElementList, "browsePathElementList");

            return (default(UABrowsePathFormatError));
        } // TryParse
    } // IUARelativeBrowsePathParserContract
} // BriviNex.EasyOpc.UA
