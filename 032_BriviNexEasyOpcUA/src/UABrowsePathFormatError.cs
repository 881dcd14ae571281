/*
 * Result codes for browse-path parsing, with None (0) as success. Every member has an explicit
 * number, so reordering members never changes a stored or compared value. Values jump from 2 to 8,
 * so new members in that range must take numbers not already used. The enum is marked
 * CLS-compliant for use from other .NET languages.
 */
using System;

namespace BriviNex.EasyOpc.UA
{
    [CLSCompliant(true)]
    public enum UABrowsePathFormatError
    {
        None = 0,
        NotRelative = 1,
        RelativeWithNoBase = 2,

        UnknownParseException = 8,
        UnknownParseStatusCode = 9,
        GenericParseError = 10,
        BadSyntaxError = 11,
        UnknownTargetNamespaceIndex = 12,
        UnknownReferenceNamespaceIndex = 13,
        UnknownReferenceTypeName = 14,
        InvalidStartingNodeId = 15,
        NoDefaultNamespace = 16,
        EmptyRelativePath = 17,

        InvalidReferenceTypeCharacter = 18,
        ReferenceOrModifierExpected = 19,
        StandardOrExtendedReferenceExpected = 20,
        StandardOrExtendedTargetExpected = 21,
        ReferenceTypeEndCharacterExpected = 22,
        ArgumentEndCharacterExpected = 23,
        BrowseNameExpected = 24,
        InvalidNamespaceIndex = 25,
        NamespaceDelimiterExpected = 26,
        NameExpected = 27,
        IncompleteCharacterEscape = 28,
        InvalidReferenceTypeId = 29,
        InvalidTargetName = 30,
    }
}
