using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.BaseLib.Browsing;
using BriviNex.BaseLib.Diagnostics.Contracts;

namespace BriviNex.BaseLib.Parsing
{
    /// <summary>
    /// Utility class for parsing string representation of a browse path into the <see cref="BaseLib.Browsing.BrowsePath"/> class.
    /// </summary>
    internal static class BrowsePathParserUtilities
    {
        // ReSharper disable UnusedMember.Global

        /// <summary>
        /// Creates an error object from an error code.
        /// </summary>
        /// <param name="code">The error code.</param>
        /// <returns>The error object.</returns>
        [NotNull]
        public static IStringParsingError CreateError(BrowsePathFormatErrorCode code)
        {
            // The factory never returns null, so every error code maps to an error object.
            ContractUtils.EnsuresNotNullResult<IStringParsingError>();
            return CreateError(code, null);
        }

        // ReSharper restore UnusedMember.Global

        /// <summary>
        /// Creates an error object from an error code and an inner exception.
        /// </summary>
        /// <param name="code">The error code.</param>
        /// <param name="innerException">The inner exception.</param>
        /// <returns>The error object.</returns>
        [NotNull]
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        public static IStringParsingError CreateError(BrowsePathFormatErrorCode code, [CanBeNull] Exception innerException)
        {
            // The inner exception may be null. The result is still always a non-null error object
            // for any code.
            ContractUtils.EnsuresNotNullResult<IStringParsingError>();

            string message;
            switch (code)
            {
                case BrowsePathFormatErrorCode.BadlyFormedEscape:
                    message = Resource1.BrowsePath_FormatErrorMessage_BadlyFormedEscape;
                    break;
                case BrowsePathFormatErrorCode.RelativeWithNoBase:
                    message = Resource1.BrowsePath_FormatErrorMessage_RelativeWithNoBase;
                    break;
                case BrowsePathFormatErrorCode.NotRelative:
                    message = Resource1.BrowsePath_FormatErrorMessage_NotRelative;
                    break;
                case BrowsePathFormatErrorCode.InvalidReference:
                    message = Resource1.BrowsePath_FormatErrorMessage_InvalidReference;
                    break;
                case BrowsePathFormatErrorCode.UnknownReference:
                    message = Resource1.BrowsePath_FormatErrorMessage_UnknownReference;
                    break;
                case BrowsePathFormatErrorCode.ReferenceTooDeep:
                    message = Resource1.BrowsePath_FormatErrorMessage_ReferenceTooDeep;
                    break;
                case BrowsePathFormatErrorCode.EmptyElement:
                    message = Resource1.BrowsePath_FormatErrorMessage_EmptyElement;
                    break;
                case BrowsePathFormatErrorCode.InvalidBrowseName:
                    message = Resource1.BrowsePath_FormatErrorMessage_InvalidBrowseName;
                    break;
                default:
                    throw new System.ComponentModel.InvalidEnumArgumentException("code", (int)code, typeof(BrowsePathFormatErrorCode));
            }
            return new StringParsingError(code, message, innerException);
        }
    }
}
