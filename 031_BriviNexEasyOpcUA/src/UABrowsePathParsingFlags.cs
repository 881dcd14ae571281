using System;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;

namespace BriviNex.EasyOpc.UA
{
    /// <summary>
    /// Flags that determine how the parser is to parse the UA browse path / relative path.
    /// </summary>
    [Editor("BriviNex.BaseLib.Design.FlagsEnumEditor, BriviNex.BaseLibDesign, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(System.Drawing.Design.UITypeEditor))]
    [Flags]
    [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Flags")]
    public enum UABrowsePathParsingFlags
    {
        /// <summary>
        /// Simple syntax only.
        /// </summary>
        None = 0,

        /// <summary>
        /// Extended syntax is to be parsed.
        /// </summary>
        ExtendedSyntax = 0x1,
    }
}
