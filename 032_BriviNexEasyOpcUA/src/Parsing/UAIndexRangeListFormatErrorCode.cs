using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using BriviNex.BaseLib.Annotations;

namespace BriviNex.EasyOpc.UA.Parsing
{
    // ==================================================================
    // ENUM: UAIndexRangeListFormatErrorCode
    // ==================================================================

    // ------------------------------------------------------------------

    [Guid("D33F4A85-2480-4A87-AE25-B6575CD4C44A"), ComVisible(true)]
    [CLSCompliant(true)]
    [Description("Enumeration of possible format error codes in an OPC-UA index range list string.")]
    [Designable]
    public enum UAIndexRangeListFormatErrorCode
    {
        /// <summary>
        /// No error.
        /// </summary>
        [Description("No format error in an OPC-UA index range list.")]
        None = 0,

        /// <summary>
        /// An unknown exception during parsing.
        /// </summary>
        [Description("An unknown exception occurred during parsing of the OPC-UA index range list string.")]
        UnknownParseException,
    }
}
