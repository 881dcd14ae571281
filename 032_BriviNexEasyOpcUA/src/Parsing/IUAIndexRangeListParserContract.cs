/*
 * Code Contracts class bound to IUAIndexRangeListParser by ContractClassFor; TryParse is left
 * abstract, so the interface method carries no pre- or postconditions.
 */
using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Diagnostics.Contracts;
using System.Diagnostics.Contracts;

namespace BriviNex.EasyOpc.UA.Parsing
{
    [ContractClassFor(typeof(IUAIndexRangeListParser))]
    internal abstract class IUAIndexRangeListParserContract : IUAIndexRangeListParser
    {
        protected IUAIndexRangeListParserContract()
        {
        }

        public abstract IStringParsingError TryParse(string input, out UAIndexRangeList resultList);
    }
}
