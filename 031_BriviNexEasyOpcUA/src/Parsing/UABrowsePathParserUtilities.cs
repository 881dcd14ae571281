/*
 * Turns browse-path parse failures into error objects and resolves reference type names and target
 * names against a default namespace string. CreateError maps each error code to its resource
 * message and wraps both, with an optional inner exception, in a StringParsingError.
 * GetReferenceTypeId and GetTargetName build their errors through CreateError and report results
 * in a fixed way: the returned error is null on success, and the resolved value comes back through
 * the out parameter. Both resolvers accept only namespace index 0 and need a non-null default
 * namespace string.
 */
namespace BriviNex.EasyOpc.UA.Parsing
{
    #region Using Directives

    using System;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using JetBrains.Annotations;
    using BriviNex.BaseLib.Annotations;
    using BriviNex.BaseLib;

    #endregion

    internal static class UABrowsePathParserUtilities
    {
        #region Static Methods

        [NotNull]
        public static IStringParsingError CreateError(UABrowsePathFormatErrorCode code)
        {
            // Passes a null inner exception, so the error carries only the code and its message.
            return CreateError(code, null);
        }

        [NotNull]
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        public static IStringParsingError CreateError(UABrowsePathFormatErrorCode code,
            [CanBeNull] Exception innerException)
        {
            string message;
            // Each listed code selects its resource message. An unlisted value, such as an int
            // cast to the enum that matches no member, reaches the default branch and throws
            // instead of returning an error, so any new enum member needs its own case here.
            switch (code)
            {
                case UABrowsePathFormatErrorCode.RelativeWithNoBase:
                    message = Resource1.UABrowsePathFormatErrorMessage_RelativeWithNoBase;
                    break;
                case UABrowsePathFormatErrorCode.NotRelative:
                    message = Resource1.UABrowsePathFormatErrorMessage_NotRelative;
                    break;
                case UABrowsePathFormatErrorCode.UnknownParseException:
                    message = Resource1.UABrowsePathFormatErrorMessage_UnknownParseException;
                    break;
                case UABrowsePathFormatErrorCode.UnknownParseStatusCode:
                    message = Resource1.UABrowsePathFormatErrorMessage_UnknownParseStatusCode;
                    break;
                case UABrowsePathFormatErrorCode.GenericParseError:
                    message = Resource1.UABrowsePathFormatErrorMessage_GenericParseError;
                    break;
                case UABrowsePathFormatErrorCode.BadSyntaxError:
                    message = Resource1.UABrowsePathFormatErrorMessage_BadSyntaxError;
                    break;
                case UABrowsePathFormatErrorCode.UnknownTargetNamespaceIndex:
                    message = Resource1.UABrowsePathFormatErrorMessage_UnknownTargetNamespaceIndex;
                    break;
                case UABrowsePathFormatErrorCode.UnknownReferenceNamespaceIndex:
                    message = Resource1.UABrowsePathFormatErrorMessage_UnknownReferenceNamespaceIndex;
                    break;
                case UABrowsePathFormatErrorCode.UnknownReferenceTypeName:
                    message = Resource1.UABrowsePathFormatErrorMessage_UnknownReferenceTypeName;
                    break;
                case UABrowsePathFormatErrorCode.NoDefaultNamespace:
                    message = Resource1.UABrowsePathFormatErrorMessage_NoDefaultNamespace;
                    break;
                case UABrowsePathFormatErrorCode.EmptyRelativePath:
                    message = Resource1.UABrowsePathFormatErrorMessage_EmptyRelativePath;
                    break;
                case UABrowsePathFormatErrorCode.InvalidReferenceTypeCharacter:
                    message = Resource1.UABrowsePathFormatErrorMessage_InvalidReferenceTypeCharacter;
                    break;
                case UABrowsePathFormatErrorCode.ReferenceOrModifierExpected:
                    message = Resource1.UABrowsePathFormatErrorMessage_ReferenceOrModifierExpected;
                    break;
                case UABrowsePathFormatErrorCode.StandardOrExtendedReferenceExpected:
                    message = Resource1.UABrowsePathFormatErrorMessage_StandardOrExtendedReferenceExpected;
                    break;
                case UABrowsePathFormatErrorCode.StandardOrExtendedTargetExpected:
                    message = Resource1.UABrowsePathFormatErrorMessage_StandardOrExtendedTargetExpected;
                    break;
                case UABrowsePathFormatErrorCode.ReferenceTypeEndCharacterExpected:
                    message = Resource1.UABrowsePathFormatErrorMessage_ReferenceTypeEndCharacterExpected;
                    break;
                case UABrowsePathFormatErrorCode.ArgumentEndCharacterExpected:
                    message = Resource1.UABrowsePathFormatErrorMessage_ArgumentEndCharacterExpected;
                    break;
                case UABrowsePathFormatErrorCode.BrowseNameExpected:
                    message = Resource1.UABrowsePathFormatErrorMessage_BrowseNameExpected;
                    break;
                case UABrowsePathFormatErrorCode.InvalidNamespaceIndex:
                    message = Resource1.UABrowsePathFormatErrorMessage_InvalidNamespaceIndex;
                    break;
                case UABrowsePathFormatErrorCode.NamespaceDelimiterExpected:
                    message = Resource1.UABrowsePathFormatErrorMessage_NamespaceDelimiterExpected;
                    break;
                case UABrowsePathFormatErrorCode.NameExpected:
                    message = Resource1.UABrowsePathFormatErrorMessage_NameExpected;
                    break;
                case UABrowsePathFormatErrorCode.IncompleteCharacterEscape:
                    message = Resource1.UABrowsePathFormatErrorMessage_IncompleteCharacterEscape;
                    break;
                default:
                    throw new InvalidEnumArgumentException("code", (int)code, typeof(UABrowsePathFormatErrorCode));
            }
            // The code is stored next to the message so callers can branch on the code rather than
            // parse the text.
            return new StringParsingError(code, message, innerException);
        }

        [CanBeNull]
        public static IStringParsingError GetReferenceTypeId(int namespaceIndex, [NotNull] string name,
            [CanBeNull] string defaultNamespaceUriString, [CanBeNull] out BriviNex.EasyOpc.UA.AddressSpace.UANodeId referenceTypeId)
        {
            // Clearing the out parameter first means the two early error returns below leave it
            // null.
            referenceTypeId = null;

            // Only index 0 is accepted; any other index, for example 1 or 2, fails at once with
            // UnknownReferenceNamespaceIndex.
            if (namespaceIndex != 0)
                return CreateError(UABrowsePathFormatErrorCode.UnknownReferenceNamespaceIndex);

            // A null default namespace is rejected before any lookup. An empty string passes this
            // check but then fails the comparison below, ending in UnknownReferenceTypeName.
            if (defaultNamespaceUriString == null)
                return CreateError(UABrowsePathFormatErrorCode.NoDefaultNamespace);

            var found = false;

            // The lookup runs only when the default namespace string equals this standard
            // namespace exactly, using ordinal string equality. For any other namespace, found
            // stays false and the name is reported as unknown, even if it names a standard
            // reference type.
            if (defaultNamespaceUriString == "http://opcfoundation.org/UA/")
            {
                found = BriviNex.EasyOpc.UA.UAUtilities.FindStandardNodeId(name, out referenceTypeId);
            }

            // The result of FindStandardNodeId decides success. A name it does not recognise gives
            // UnknownReferenceTypeName.
            if (!found)
                return CreateError(UABrowsePathFormatErrorCode.UnknownReferenceTypeName);

            // Success is signalled by a null error. Callers should test the return value rather
            // than the out parameter.
            return null;
        }

        [CanBeNull]
        public static IStringParsingError GetTargetName(int namespaceIndex, [NotNull] string name,
            [CanBeNull] string defaultNamespaceUriString, [CanBeNull] out BriviNex.EasyOpc.UA.AddressSpace.UAQualifiedName targetname)
        {
            // Cleared first so the early error returns leave no stale name.
            targetname = null;

            // Same index rule as the reference lookup, but with its own code so the message can
            // tell a bad target index from a bad reference index.
            if (namespaceIndex != 0)
                return CreateError(UABrowsePathFormatErrorCode.UnknownTargetNamespaceIndex);

            if (defaultNamespaceUriString == null)
                return CreateError(UABrowsePathFormatErrorCode.NoDefaultNamespace);

            // Unlike reference types, the name is not looked up: any name, including an empty one,
            // is paired with the default namespace string. Only the index and null checks above
            // can make this method fail.
            targetname = new BriviNex.EasyOpc.UA.AddressSpace.UAQualifiedName(defaultNamespaceUriString, name);
            return null;
        }

        #endregion
    }
}
