using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace BriviNex.EasyOpc.UA.Parsing
{
    /// <summary>
    ///   Enumeration of possible format error codes in an OPC-UA browse path string.
    /// </summary>
    [ComVisible(true), Guid("025A95BA-D788-4894-96BA-E15D2F4C0D91")]
    [CLSCompliant(true)]
    [Description("Enumeration of possible format error codes in an OPC-UA browse path string.")]
    public enum UABrowsePathFormatErrorCode
    {
        /// <summary>
        ///   No format error in an OPC-UA browse path.
        /// </summary>
        [Description("No format error in an OPC-UA browse path.")]
        None = 0x0000,
        /// <summary>
        ///   The OPC-UA browse path is not relative.
        /// </summary>
        [Description("The OPC-UA browse path is not relative.")]
        NotRelative = 0x0001,
        /// <summary>
        ///   No base path given for a relative OPC-UA browse path.
        /// </summary>
        [Description("No base path given for a relative OPC-UA browse path.")]
        RelativeWithNoBase = 0x0002,
        /// <summary>
        ///   An unknown exception occurred during parsing of the browse path.
        /// </summary>
        [Description("An unknown exception occurred during parsing of the browse path.")]
        UnknownParseException = 0x0008,
        /// <summary>
        ///   An exception with unknown status code occurred during parsing of the browse path.
        /// </summary>
        [Description("An exception with unknown status code occurred during parsing of the browse path.")]
        UnknownParseStatusCode = 0x0009,
        /// <summary>
        ///   A generic error occurred during parsing of the browse path.
        /// </summary>
        [Description("A generic error occurred during parsing of the browse path.")]
        GenericParseError = 0x000A,
        /// <summary>
        ///   The browse path has an invalid syntax.
        /// </summary>
        [Description("The browse path has an invalid syntax.")]
        BadSyntaxError = 0x000B,
        /// <summary>
        ///   The target namespace index in the browse path is unknown.
        /// </summary>
        [Description("The target namespace index in the browse path is unknown.")]
        UnknownTargetNamespaceIndex = 0x000C,
        /// <summary>
        ///   The reference namespace index in the browse path is unknown.
        /// </summary>
        [Description("The reference namespace index in the browse path is unknown.")]
        UnknownReferenceNamespaceIndex = 0x000D,
        /// <summary>
        ///   The reference type name in the browse path is unknown.
        /// </summary>
        [Description("The reference type name in the browse path is unknown.")]
        UnknownReferenceTypeName = 0x000E,
        /// <summary>
        ///   The browse name is not qualified, and there is no default namespace.
        /// </summary>
        [Description("The browse name is not qualified, and there is no default namespace.")]
        NoDefaultNamespace = 0x000f,
        /// <summary>
        ///   The relative path is empty (contains no elements).
        /// </summary>
        [Description("The relative path is empty (contains no elements).")]
        EmptyRelativePath = 0x0010,
        /// <summary>
        ///   The character prefixing the reference type is invalid.
        /// </summary>
        [Description("The character prefixing the reference type is invalid.")]
        InvalidReferenceTypeCharacter = 0x0011,
        /// <summary>
        ///   A reference or a modifier was expected.
        /// </summary>
        [Description("A reference or a modifier was expected.")]
        ReferenceOrModifierExpected = 0x0012,
        /// <summary>
        ///   A standard or extended reference was expected.
        /// </summary>
        [Description("A standard or extended reference was expected.")]
        StandardOrExtendedReferenceExpected = 0x0013,
        /// <summary>
        ///   A standard or extended target was expected.
        /// </summary>
        [Description("A standard or extended target was expected.")]
        StandardOrExtendedTargetExpected = 0x0014,
        /// <summary>
        ///   A character ending the reference type was expected.
        /// </summary>
        [Description("A character ending the reference type was expected.")]
        ReferenceTypeEndCharacterExpected = 0x0015,
        /// <summary>
        ///   A character ending an argument was expected.
        /// </summary>
        [Description("A character ending an argument was expected.")]
        ArgumentEndCharacterExpected = 0x0016,
        /// <summary>
        ///   A browse name was expected.
        /// </summary>
        [Description("A browse name was expected.")]
        BrowseNameExpected = 0x0017,
        /// <summary>
        ///   The namespace index in the browse name is invalid.
        /// </summary>
        [Description("The namespace index in the browse name is invalid.")]
        InvalidNamespaceIndex = 0x0018,
        /// <summary>
        ///   A namespace delimiter was expected.
        /// </summary>
        [Description("A namespace delimiter was expected.")]
        NamespaceDelimiterExpected = 0x0019,
        /// <summary>
        ///   A name was expected.
        /// </summary>
        [Description("A name was expected.")]
        NameExpected = 0x001a,
        /// <summary>
        ///   An incomplete character escape was encountered.
        /// </summary>
        [Description("An incomplete character escape was encountered.")]
        IncompleteCharacterEscape = 0x001b,
    }
}
