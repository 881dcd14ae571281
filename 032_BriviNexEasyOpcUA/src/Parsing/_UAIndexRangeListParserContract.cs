/*
 * Code Contracts class for _UAIndexRangeListParser; its only condition is that Parse never returns
 * null, while DisplayString and TryParse stay abstract and unconstrained.
 */
using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Diagnostics.Contracts;
using System.Diagnostics.Contracts;
using System;

namespace BriviNex.EasyOpc.UA.Parsing
{
    [ContractClassFor(typeof(_UAIndexRangeListParser))]
    internal abstract class _UAIndexRangeListParserContract : _UAIndexRangeListParser
    {
        public abstract string DisplayString { get; }

        public UAIndexRangeList Parse(string formattedText)
        {
            ContractUtils.EnsuresNotNullResult<UAIndexRangeList>();
            return default(UAIndexRangeList);
        }

        public abstract _StringParsingError TryParse(string s, out object indexRangeList);

        protected _UAIndexRangeListParserContract()
        {
        }

        /// <summary>
        /// Explicit implementation answers the interface's own GetType with the object's runtime
        /// type.
        /// </summary>
        Type _UAIndexRangeListParser.GetType()
        {
            return GetType();
        }
    }
}
