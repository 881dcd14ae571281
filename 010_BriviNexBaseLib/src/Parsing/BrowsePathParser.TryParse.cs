using System;
using System.Diagnostics.CodeAnalysis;
using JetBrains.Annotations;
using BriviNex.BaseLib.Browsing;
using BriviNex.BaseLib.Collections.Specialized;
using BriviNex.BaseLib.Diagnostics.Contracts;

namespace BriviNex.BaseLib.Parsing
{
    // The members that 010's BrowsePathParser lacks, from 009's copy of the class.
    public partial class BrowsePathParser
    {
        /// <summary>
        /// Determines whether the text string represents an absolute (that is, not relative) browse path.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [System.Diagnostics.Contracts.Pure]
        [JetBrains.Annotations.Pure]
        public bool IsAbsolute([NotNull] string value)
        {
            ContractUtils.RequiresNotNull(value, "value");

            // An empty string counts as relative, so TryParse("") needs a BasePath and then
            // returns the base names unchanged.
            return (!String.IsNullOrEmpty(value)) && (value[0] == SeparatorCharacter);
        }

        /// <summary>
        /// Converts the string representation of browse path into a <see cref="BrowsePath"/> object.
        /// Returns null on success; otherwise, returns an <see cref="IStringParsingError"/>.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [CanBeNull]
        public IStringParsingError TryParse([NotNull] string value, [CanBeNull] out BrowsePath browsePath)
        {
            ContractUtils.RequiresNotNull(value, "value");

            // The out value stays null on every error return.
            browsePath = null;
            bool isAbsolute = IsAbsolute(value);

            // If a relative path, it needs a base
            if ((BasePath == null) && (!isAbsolute))
                return BrowsePathParserUtilities.CreateError(BrowsePathFormatErrorCode.RelativeWithNoBase);

            // If an absolute path starting with separator, set it relative to the root
            if (isAbsolute)
                value = value.Substring(1);

            // Relative input starts from the base names so that ".." can climb into the base,
            // limited by MaximumParentDepth.
            StringCollection browseNames = (BasePath != null) && (!isAbsolute)
                ? new StringCollection(BasePath.BrowseNames)
                : new StringCollection();

            IStringParsingError formatError = TryParseRelative(value, browseNames);
            if (formatError != null)
                return formatError;

            browsePath = new BrowsePath(browseNames);
            return null;
        }

        StringParsingError _BrowsePathParser.TryParse(string value, out object browsePath)
        {
            BrowsePath result;
            // Cast through object to the concrete StringParsingError that COM exposes.
            var error = (StringParsingError)(object)TryParse(value ?? "", out result);
            browsePath = result;
            return error;
        }
    } // BrowsePathParser
} // BriviNex.BaseLib.Parsing
