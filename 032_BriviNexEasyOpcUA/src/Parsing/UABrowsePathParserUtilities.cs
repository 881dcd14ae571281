/*
 * Builds parse-error objects for browse-path parsing from an error code. The one-argument overload
 * forwards with no inner exception. The main overload looks up a localized description template
 * for the code, lets UARelativeBrowsePathParser.FormatError combine it with the optional inner
 * exception, and wraps the code, text and exception in a UAStringParsingError.
 */
using System;
using System.Diagnostics.Contracts;
using System.Security;
using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.ExceptionTesting;
using BriviNex.BaseLib.Properties;
using BriviNex.BaseLib.Testing;

namespace BriviNex.EasyOpc.UA.Parsing
{
    internal static class UABrowsePathParserUtilities
    {
        [NotNull]
        public static IStringParsingError CreateError(UABrowsePathFormatErrorCode code)
        {
            // Contract
            ContractUtils.EnsuresNotNullResult<IStringParsingError>();

            // Middle
            return CreateError(code, null);
        }

        /// <summary>
        /// Each case reads, from the UABrowsePathFormatParserRes set, the resource whose key equals
        /// the enum member's name. A member added to UABrowsePathFormatErrorCode therefore needs
        /// its own case here, or it reaches the default branch and throws.
        /// </summary>
        [NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        public static IStringParsingError CreateError(UABrowsePathFormatErrorCode code, [CanBeNull] Exception innerException)
        {
            // Contract
            ContractUtils.EnsuresNotNullResult<IStringParsingError>();

            // Middle
            string descriptionTemplate;
            switch (code)
            {
                // NoError also has a text, so a description is produced even for the success code.
                case UABrowsePathFormatErrorCode.NoError:
                    descriptionTemplate = Loc.R("UABrowsePathFormatParserRes", "NoError");
                    break;
                case UABrowsePathFormatErrorCode.InvalidNode:
                    descriptionTemplate = Loc.R("UABrowsePathFormatParserRes", "InvalidNode");
                    break;
                case UABrowsePathFormatErrorCode.InvalidReference:
                    descriptionTemplate = Loc.R("UABrowsePathFormatParserRes", "InvalidReference");
                    break;
                case UABrowsePathFormatErrorCode.InvalidNodeId:
                    descriptionTemplate = Loc.R("UABrowsePathFormatParserRes", "InvalidNodeId");
                    break;
                case UABrowsePathFormatErrorCode.InvalidQualifiedName:
                    descriptionTemplate = Loc.R("UABrowsePathFormatParserRes", "InvalidQualifiedName");
                    break;
                case UABrowsePathFormatErrorCode.LongInvalidNodeId:
                    descriptionTemplate = Loc.R("UABrowsePathFormatParserRes", "LongInvalidNodeId");
                    break;
                case UABrowsePathFormatErrorCode.LongInvalidReference:
                    descriptionTemplate = Loc.R("UABrowsePathFormatParserRes", "LongInvalidReference");
                    break;
                case UABrowsePathFormatErrorCode.LongInvalidQualifiedName:
                    descriptionTemplate = Loc.R("UABrowsePathFormatParserRes", "LongInvalidQualifiedName");
                    break;
                case UABrowsePathFormatErrorCode.MissingNodeContent:
                    descriptionTemplate = Loc.R("UABrowsePathFormatParserRes", "MissingNodeContent");
                    break;
                case UABrowsePathFormatErrorCode.InvalidReferenceReferenceTypeFormat:
                    descriptionTemplate = Loc.R("UABrowsePathFormatParserRes", "InvalidReferenceReferenceTypeFormat");
                    break;
                case UABrowsePathFormatErrorCode.EmptyQualifiedName:
                    descriptionTemplate = Loc.R("UABrowsePathFormatParserRes", "EmptyQualifiedName");
                    break;
                case UABrowsePathFormatErrorCode.InvalidSyntax:
                    descriptionTemplate = Loc.R("UABrowsePathFormatParserRes", "InvalidSyntax");
                    break;
                case UABrowsePathFormatErrorCode.InvalidReferenceReferenceTypeFormatSdk:
                    descriptionTemplate = Loc.R("UABrowsePathFormatParserRes", "InvalidReferenceReferenceTypeFormatSdk");
                    break;
                // An undefined code value, such as an integer cast to the enum outside its
                // members, raises InvalidEnumArgumentExceptionEx naming the code argument.
                default:
                    throw new InvalidEnumArgumentExceptionEx("code", code);
            }
            // innerException may be null at this point; the one-argument overload always passes
            // null.
            string description = UARelativeBrowsePathParser.FormatError(descriptionTemplate, innerException);
            // The returned error keeps the original code and inner exception alongside the
            // formatted text.
            return new UAStringParsingError(code, description, innerException);
        }
    }
}
