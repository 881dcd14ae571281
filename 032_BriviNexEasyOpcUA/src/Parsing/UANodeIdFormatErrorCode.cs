using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using BriviNex.BaseLib.Annotations;

namespace BriviNex.EasyOpc.UA.Parsing
{
    // ==================================================================
    // ENUM: UANodeIdFormatErrorCode
    // ==================================================================

    // ------------------------------------------------------------------

    [Guid("8DA75E11-10FC-4673-A402-5E80CBC91B54"), ComVisible(true)]
    [CLSCompliant(true)]
    [Description("Enumeration of possible format error codes in an OPC-UA node ID string.")]
    [Designable]
    public enum UANodeIdFormatErrorCode
    {
        /// <summary>
        /// No error.
        /// </summary>
        [Description("No format error in an OPC-UA node ID.")]
        None = 0,

        /// <summary>
        /// An unknown exception during parsing.
        /// </summary>
        [Description("An unknown exception occurred during parsing of the OPC-UA node ID string.")]
        UnknownParseException,

        /// <summary>
        /// The OPC-UA expanded node Id contains neither the namespace URI nor the namespace index.
        /// </summary>
        [Description("The OPC-UA expanded node Id contains neither the namespace URI nor the namespace index.")]
        NoNamespace,

        /// <summary>
        /// The OPC-UA expanded node Id contains no identifier.
        /// </summary>
        [Description("The OPC-UA expanded node Id does not contain the identifier.")]
        NoIdentifier,
    }
}
