/*
 * Turns a browse-path format error code into a parsing error object whose message comes from the
 * Resource1 strings. The one-argument overload forwards to the two-argument one with a null inner
 * exception, so both share one code-to-message table. A code outside that table throws instead of
 * producing an error.
 */
using System;
using System.ComponentModel;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Parsing
{
    internal static class BrowsePathParserUtilities
    {
        [NotNull]
        public static IStringParsingError CreateError(BrowsePathFormatErrorCode code)
        {
            // Passing null means the resulting error has no inner exception attached.
            return CreateError(code, null);
        }

        [NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        public static IStringParsingError CreateError(BrowsePathFormatErrorCode code, [CanBeNull] Exception innerException)
        {
            string message;
            // Each handled code needs its own case here; a newly added enum member without one
            // falls to the default branch and throws.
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
                    // Any value with no case above, such as an integer cast to the enum, is
                    // rejected here, so message is always assigned before use.
                    throw new InvalidEnumArgumentException("code", (int)code, typeof(BrowsePathFormatErrorCode));
            }

            // The code is kept with the message and the inner exception, which may be null.
            return new StringParsingError(code, message, innerException);
        }
    }
}
