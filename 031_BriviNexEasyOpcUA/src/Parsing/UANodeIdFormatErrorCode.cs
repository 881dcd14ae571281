using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

using BriviNex.BaseLib.Annotations;

namespace BriviNex.EasyOpc.UA.Parsing
{
    /// <summary>
    ///   Enumeration of possible format error codes in an OPC-UA node ID string.
    /// </summary>
    [Designable]
    [ComVisible(true), Guid("8DA75E11-10FC-4673-A402-5E80CBC91B54")]
    [CLSCompliant(true)]
    [Description("Enumeration of possible format error codes in an OPC-UA node ID string.")]
    public enum UANodeIdFormatErrorCode
    {
        /// <summary>
        ///   No format error in an OPC-UA node ID.
        /// </summary>
        [Description("No format error in an OPC-UA node ID.")]
        None = 0x0000,
        /// <summary>
        ///   An unknown error occurred while parsing the OPC-UA expanded node ID.
        /// </summary>
        [Description("An unknown exception occurred during parsing of the OPC-UA node ID string.")]
        UnknownParseException = 0x0001,
        /// <summary>
        ///   The OPC-UA expanded node Id contains neither the namespace URI nor the namespace index.
        /// </summary>
        [Description("The OPC-UA expanded node Id contains neither the namespace URI nor the namespace index.")]
        NoNamespace = 0x0002,
        /// <summary>
        ///   The OPC-UA expanded node Id does not contain the identifier.
        /// </summary>
        [Description("The OPC-UA expanded node Id does not contain the identifier.")]
        NoIdentifier = 0x0003,
    }
}
