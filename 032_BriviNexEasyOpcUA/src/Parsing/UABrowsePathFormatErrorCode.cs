using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace BriviNex.EasyOpc.UA.Parsing
{
    // ==================================================================
    // ENUM: UABrowsePathFormatErrorCode
    // ==================================================================

    [Guid("025A95BA-D788-4894-96BA-E15D2F4C0D91"), ComVisible(true)]
    [CLSCompliant(true)]
    [Description("Enumeration of possible format error codes in an OPC-UA browse path string.")]
    public enum UABrowsePathFormatErrorCode
    {
        /// <summary>
        /// No format error.
        /// </summary>
        [Description("No format error in an OPC-UA browse path.")]
        None = 0,

        /// <summary>
        /// The browse path is not relative.
        /// </summary>
        [Description("The OPC-UA browse path is not relative.")]
        NotRelative = 1,

        /// <summary>
        /// No context path given for a relative browse path.
        /// </summary>
        [Description("No base path given for a relative OPC-UA browse path.")]
        RelativeWithNoBase = 2,

        /// <summary>
        /// An unknown exception during parsing.
        /// </summary>
        [Description("An unknown exception occurred during parsing of the browse path.")]
        UnknownParseException = 8,

        /// <summary>
        /// A server exception has unknown status code.
        /// </summary>
        [Description("An exception with unknown status code occurred during parsing of the browse path.")]
        UnknownParseStatusCode = 9,

        /// <summary>
        /// Generic error.
        /// </summary>
        [Description("A generic error occurred during parsing of the browse path.")]
        GenericParseError = 10,

        /// <summary>
        /// Bad Syntax.
        /// </summary>
        [Description("The browse path has an invalid syntax.")]
        BadSyntaxError = 11,

        /// <summary>
        /// Unknown Target Namespace Index.
        /// </summary>
        [Description("The target namespace index in the browse path is unknown.")]
        UnknownTargetNamespaceIndex = 12,

        /// <summary>
        /// Unknown Reference Namespace Index.
        /// </summary>
        [Description("The reference namespace index in the browse path is unknown.")]
        UnknownReferenceNamespaceIndex = 13,

        /// <summary>
        /// Unknown Reference Type Name.
        /// </summary>
        [Description("The reference type name in the browse path is unknown.")]
        UnknownReferenceTypeName = 14,

        /// <summary>
        /// No default namespace specified, but the browse name is not qualified. 
        /// </summary>
        [Description("The browse name is not qualified, and there is no default namespace.")]
        NoDefaultNamespace = 15,

        /// <summary>
        /// Relative path is empty (contains no items).
        /// </summary>
        [Description("The relative path is empty (contains no elements).")]
        EmptyRelativePath = 16,

        /// <summary>
        /// Invalid reference type character.
        /// </summary>
        [Description("The character prefixing the reference type is invalid.")]
        InvalidReferenceTypeCharacter = 17,

        /// <summary>
        /// A reference or modifier expected.
        /// </summary>
        [Description("A reference or a modifier was expected.")]
        ReferenceOrModifierExpected = 18,

        /// <summary>
        /// A standard or extended reference expected.
        /// </summary>
        [Description("A standard or extended reference was expected.")]
        StandardOrExtendedReferenceExpected = 19,

        /// <summary>
        /// A standard or extended target expected.
        /// </summary>
        [Description("A standard or extended target was expected.")]
        StandardOrExtendedTargetExpected = 20,

        /// <summary>
        /// A character ending the reference type was expected.
        /// </summary>
        [Description("A character ending the reference type was expected.")]
        ReferenceTypeEndCharacterExpected = 21,

        /// <summary>
        /// A character ending the argument was expected.
        /// </summary>
        [Description("A character ending an argument was expected.")]
        ArgumentEndCharacterExpected = 22,

        /// <summary>
        /// A browse name was expected.
        /// </summary>
        [Description("A browse name was expected.")]
        BrowseNameExpected = 23,

        /// <summary>
        /// Invalid namespace index.
        /// </summary>
        [Description("The namespace index in the browse name is invalid.")]
        InvalidNamespaceIndex = 24,

        /// <summary>
        /// A namespace delimiter was expected.
        /// </summary>
        [Description("A namespace delimiter was expected.")]
        NamespaceDelimiterExpected = 25,

        /// <summary>
        /// A name was expected.
        /// </summary>
        [Description("A name was expected.")]
        NameExpected = 26,

        /// <summary>
        /// An incomplete character escape was encountered.
        /// </summary>
        [Description("An incomplete character escape was encountered.")]
        IncompleteCharacterEscape = 27,
    }
}
