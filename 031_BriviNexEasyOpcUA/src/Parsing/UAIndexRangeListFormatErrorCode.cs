using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

using BriviNex.BaseLib.Annotations;

namespace BriviNex.EasyOpc.UA.Parsing
{
    /// <summary>
    ///   Enumeration of possible format error codes in an OPC-UA index range list string.
    /// </summary>
    [Designable]
    [ComVisible(true), Guid("D33F4A85-2480-4A87-AE25-B6575CD4C44A")]
    [CLSCompliant(true)]
    [Description("Enumeration of possible format error codes in an OPC-UA index range list string.")]
    public enum UAIndexRangeListFormatErrorCode
    {
        /// <summary>
        ///   No format error in an OPC-UA index range list.
        /// </summary>
        [Description("No format error in an OPC-UA index range list.")]
        None = 0x0000,
        /// <summary>
        ///   An unknown error occurred while parsing the OPC-UA index range list string.
        /// </summary>
        [Description("An unknown exception occurred during parsing of the OPC-UA index range list string.")]
        UnknownParseException = 0x0001,
    }
}
