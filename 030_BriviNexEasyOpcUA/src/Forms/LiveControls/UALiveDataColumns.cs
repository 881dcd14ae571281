using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Runtime.InteropServices;

using BriviNex.BaseLib.Annotations;

namespace BriviNex.EasyOpc.UA.Forms.LiveControls
{
    /// <summary>
    /// Values that represent optional columns shown in the <see cref="UALiveDataControl"/>.
    /// </summary>
    /// <seealso cref="UALiveDataControl.OptionalColumns"/>
    [ComVisible(false)]
    [Designable]
    [Editor("BriviNex.BaseLib.Design.FlagsEnumEditor, BriviNex.BaseLibDesign, Version=5.35.1173.1, Culture=neutral"
        + ", PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
    [Flags]
    public enum UALiveDataColumns
    {
        /// <summary>
        /// Do not display any of the optional columns.
        /// </summary>
        None = 0,

        /// <summary>
        /// Display the <i>Value</i> column.
        /// </summary>
        Value = 0x0001,

        /// <summary>
        /// Display the <i>ServerTimestamp</i> column.
        /// </summary>
        ServerTimestamp = 0x0002,

        /// <summary>
        /// Display the <i>SourceTimestamp</i> column.
        /// </summary>
        SourceTimestamp = 0x0004,

        /// <summary>
        /// Display the <i>StatusCode</i> column.
        /// </summary>
        StatusCode = 0x0008,

        /// <summary>
        /// Display the <i>ErrorCode</i> column.
        /// </summary>
        ErrorCode = 0x0010,

        /// <summary>
        /// Display the <i>Exception</i> column.
        /// </summary>
        Exception = 0x0020,

        /// <summary>
        /// Display the <i>DiagnosticsSummary</i> column.
        /// </summary>
        DiagnosticsSummary = 0x0040,

        /// <summary>
        /// Display the basic information.
        /// This is the same as <see cref="Value"/> <c>|</c> <see cref="SourceTimestamp"/>
        /// <c>|</c> <see cref="StatusCode"/> <c>|</c> <see cref="Exception"/>.
        /// </summary>
        Basic = 0x002D,

        /// <summary>
        /// Display all of the optional columns.
        /// </summary>
        All = 0x007F
    }
}
