/*
 * Code Contracts class for _UABrowsePathParser that attaches conditions to only some members:
 * BasePath promises a non-null value and refuses null, Parse and ParseRelative promise non-null
 * results, and TryParseRelative requires a non-null collection argument. Members declared abstract
 * carry no conditions.
 */
using System;
using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.EasyOpc.UA.AddressSpace;
using System.Diagnostics.Contracts;
using BriviNex.BaseLib.Diagnostics.Contracts;

namespace BriviNex.EasyOpc.UA.Parsing
{
    [ContractClassFor(typeof(_UABrowsePathParser))]
    internal abstract class _UABrowsePathParserContract : _UABrowsePathParser
    {
        public abstract string DisplayString { get; }

        /// <summary>
        /// The getter's contract promises a non-null path and the setter's rejects null, so callers
        /// may rely on a base path being present.
        /// </summary>
        public UABrowsePath BasePath
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UABrowsePath>();
                return default(UABrowsePath);
            }
            set
            {
                ContractUtils.RequiresNotNull(value, "value");
            }
        }

        public abstract string DefaultNamespaceUriString { get; set; }

        public abstract UABrowsePathParsingFlags ParsingFlags { get; set; }

        public abstract bool IsAbsolute(string value);

        public UABrowsePath Parse(string value)
        {
            ContractUtils.EnsuresNotNullResult<UABrowsePath>();
            return default(UABrowsePath);
        }

        public UABrowsePathElementCollection ParseRelative(string value)
        {
            ContractUtils.EnsuresNotNullResult<UABrowsePathElementCollection>();
            return default(UABrowsePathElementCollection);
        }

        public abstract StringParsingError TryParse(string value, out object browsePath);

        /// <summary>
        /// Unlike TryParse, the collection is an ordinary parameter rather than out, so the caller
        /// supplies it and it must not be null.
        /// </summary>
        public StringParsingError TryParseRelative(string value, object browsePathElementCollection)
        {
            ContractUtils.RequiresNotNull(browsePathElementCollection, "browsePathElementCollection");
            return default(StringParsingError);
        }

        protected _UABrowsePathParserContract()
        {
        }

        Type _UABrowsePathParser.GetType()
        {
            return GetType();
        }
    }
}
