using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Runtime.InteropServices;
using BriviNex.BaseLib.Annotations;
using System.Diagnostics.CodeAnalysis;

namespace BriviNex.EasyOpc.UA.Parsing
{
    // ==================================================================
    // ENUM: UABrowsePathParsingFlags
    // ==================================================================

    // ------------------------------------------------------------------

    [Guid("B8B14333-2BBC-4C0F-A0D3-73D783C7B19C"), ComVisible(true)]
    [CLSCompliant(true)]
    [Description("The flags for parsing OPC-UA browse paths.")]
    [Flags]
    [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Flags")]
    [Editor("BriviNex.BaseLib.Design.FlagsEnumEditor, BriviNex.BaseLibDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
    [Designable]
    public enum UABrowsePathParsingFlags
    {
        /// <summary>
        /// No flags.
        /// </summary>
        [Description("No OPC-UA browse path parsing flags.")]
        None = 0,

        /// <summary>
        /// Use extended syntax.
        /// </summary>
        [Description("Use extended syntax.")]
        ExtendedSyntax = 0x0001,
    }
}
