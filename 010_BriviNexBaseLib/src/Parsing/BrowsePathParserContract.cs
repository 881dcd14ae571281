/*
 * States the Code Contracts for the _BrowsePathParser interface. The parse methods must return
 * non-null results, MaximumParentDepth must not be negative, and TryParseRelative needs a non-null
 * collection. Members left abstract carry no contract.
 */
using System;
using System.Diagnostics.Contracts;
using BriviNex.BaseLib.Browsing;
using BriviNex.BaseLib.Collections.Specialized;
using BriviNex.BaseLib.Diagnostics.Contracts;

namespace BriviNex.BaseLib.Parsing
{
    /// <summary>
    /// Binds these contracts to the interface, so callers of any implementation are checked against
    /// them.
    /// </summary>
    [ContractClassFor(typeof(_BrowsePathParser))]
    internal abstract class BrowsePathParserContract : _BrowsePathParser
    {
        #region Implementation of _BrowsePathParser

        public abstract BrowsePath BasePath { get; set; }

        /// <summary>
        /// A negative depth throws ArgumentOutOfRangeException; zero is accepted.
        /// </summary>
        public int MaximumParentDepth { get { return default(int); } set { Contract.Requires<ArgumentOutOfRangeException>(value >= 0, "value"); } }

        public abstract string DisplayString { get; }

        public abstract bool IsAbsolute(string value);

        public abstract string DefaultNamespaceUriString { get; set; }

        public BrowsePath Parse(string value)
        {
            // Obliges every implementation of Parse never to return null.
            ContractUtils.EnsuresNotNullResult<BrowsePath>();
            return null;
        }

        public StringCollection ParseRelative(string value)
        {
            ContractUtils.EnsuresNotNullResult<StringCollection>();
            return null;
        }

        public abstract StringParsingError TryParse(string value, out object browsePath);

        public StringParsingError TryParseRelative(string value, object stringCollection)
        {
            // The collection argument must not be null, whatever the parse outcome.
            ContractUtils.RequiresNotNull(stringCollection, "stringCollection");
            return default(StringParsingError);
        }

        /// <summary>
        /// Explicit implementation that forwards to the object's own GetType.
        /// </summary>
        Type _BrowsePathParser.GetType()
        {
            return GetType();
        }

        #endregion
    }
}
