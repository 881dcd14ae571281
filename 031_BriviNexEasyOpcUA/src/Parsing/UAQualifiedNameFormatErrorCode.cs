using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

using BriviNex.BaseLib.Annotations;

namespace BriviNex.EasyOpc.UA.Parsing
{
    /// <summary>
    ///   Enumeration of possible format error codes in an OPC-UA qualified name string.
    /// </summary>
    [Designable]
    [ComVisible(true), Guid("3D73F01E-4348-462F-8CA9-5EEB29CF385D")]
    [CLSCompliant(true)]
    [Description("Enumeration of possible format error codes in an OPC-UA qualified name string.")]
    public enum UAQualifiedNameFormatErrorCode
    {
        /// <summary>
        ///   No format error in an OPC-UA qualified name.
        /// </summary>
        [Description("No format error in an OPC-UA qualified name.")]
        None = 0x0000,
        /// <summary>
        ///   An unknown error occurred while parsing the OPC-UA qualified name.
        /// </summary>
        [Description("An unknown exception occurred during parsing of the OPC-UA qualified name string.")]
        UnknownParseException = 0x0001,
        /// <summary>
        ///   The OPC-UA qualified name has an identifier that is not of string type.
        /// </summary>
        [Description("The OPC-UA qualified name has an identifier that is not of string type.")]
        NotAStringId = 0x0002,
        /// <summary>
        ///   The OPC-UA qualified name does not contain the namespace URI.
        /// </summary>
        [Description("The OPC-UA qualified name does not contain the namespace URI.")]
        NoNamespaceUri = 0x0003,
    }
}
