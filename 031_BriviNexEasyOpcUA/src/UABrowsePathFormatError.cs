using System;

namespace BriviNex.EasyOpc.UA
{
    /// <summary>
    /// Reason for parse failure of a relative path (UA Part 4, A.1).
    /// </summary>
    [CLSCompliant(true)]
    public enum UABrowsePathFormatError
    {
        /// <summary>
        /// No failure.
        /// </summary>
        None = 0,

        /// <summary>
        /// The path is not a relative path.
        /// </summary>
        NotRelative,

        /// <summary>
        /// The path is relative and does not have a qualified base namespace.
        /// </summary>
        RelativeWithNoBase,

        /// <summary>
        /// An exception has occurred when parsing the string, and may not be UA-related.
        /// </summary>
        UnknownParseException = 8,

        /// <summary>
        /// The parse failed with unknown status code.
        /// </summary>
        UnknownParseStatusCode,

        /// <summary>
        /// Generic error.
        /// </summary>
        GenericParseError,

        /// <summary>
        /// The relative path has a bad syntax (this is "BadSyntaxError" Status Code in OPC UA).
        /// </summary>
        BadSyntaxError,

        /// <summary>
        /// Unknown target namespace index (this is "BadBrowseNameInvalid" Status Code in OPC UA).
        /// </summary>
        UnknownTargetNamespaceIndex,

        /// <summary>
        /// Unknown reference namespace index (this is "BadBrowseNameInvalid" Status Code in OPC UA).
        /// </summary>
        UnknownReferenceNamespaceIndex,

        /// <summary>
        /// Unknown reference type name.
        /// </summary>
        UnknownReferenceTypeName,

        /// <summary>
        /// The supplied starting node is invalid.
        /// </summary>
        InvalidStartingNodeId,

        /// <summary>
        /// Default namespace was not supplied for a path that has unqualified names.
        /// </summary>
        NoDefaultNamespace,

        /// <summary>
        /// Empty relative path.
        /// </summary>
        EmptyRelativePath,

        /// <summary>
        /// Invalid character used where a reference type was expected.
        /// </summary>
        InvalidReferenceTypeCharacter,

        /// <summary>
        /// Reference or modifier expected.
        /// </summary>
        ReferenceOrModifierExpected,

        /// <summary>
        /// Standard or extended reference expected.
        /// </summary>
        StandardOrExtendedReferenceExpected,

        /// <summary>
        /// Standard or extended reference target expected.
        /// </summary>
        StandardOrExtendedTargetExpected,

        /// <summary>
        /// Reference type end character expected.
        /// </summary>
        ReferenceTypeEndCharacterExpected,

        /// <summary>
        /// Argument end character expected.
        /// </summary>
        ArgumentEndCharacterExpected,

        /// <summary>
        /// Browse name expected.
        /// </summary>
        BrowseNameExpected,

        /// <summary>
        /// Invalid namespace index.
        /// </summary>
        InvalidNamespaceIndex,

        /// <summary>
        /// Namespace delimiter (':') expected.
        /// </summary>
        NamespaceDelimiterExpected,

        /// <summary>
        /// Name expected.
        /// </summary>
        NameExpected,

        /// <summary>
        /// Incomplete UTF Char escape.
        /// </summary>
        IncompleteCharacterEscape,

        /// <summary>
        /// Invalid reference type ID.
        /// </summary>
        InvalidReferenceTypeId,

        /// <summary>
        /// Invalid target name.
        /// </summary>
        InvalidTargetName,
    }
}
