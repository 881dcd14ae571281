/*
 * Renders a UAStatusCode as text. The code bits become a string through UACodeBits.MakeString, and
 * any non-zero flag bits are appended in hexadecimal inside brackets after it.
 */
namespace BriviNex.EasyOpc.UA.Formatting
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    using Opc.Ua;

    using BriviNex.BaseLib;
    using BriviNex.BaseLib.Collections.Generic;
    using BriviNex.BaseLib.ExtensionMethods;
    using BriviNex.BaseLib.ComponentModel;
    using BriviNex.BaseLib.Diagnostics;
    using BriviNex.BaseLib.Diagnostics.Contracts;
    using BriviNex.BaseLib.Formatting;
    using BriviNex.BaseLib.Utilities;

    /// <summary>
    /// Formats an <see cref="UAStatusCode"/> object.
    /// </summary>
    [SuppressMessage("Microsoft.Documentation", "CS1570: XML comment has badly formed XML", Justification = "False positive.")]
    [SuppressMessage("Microsoft.Documentation", "CS1572: XML comment has a param tag, but there is no parameter by that name", Justification = "False positive.")]
    [SuppressMessage("Microsoft.Documentation", "CS1573: Parameter has no matching param tag in the XML comment (but other parameters do)", Justification = "False positive.")]
    [SuppressMessage("Microsoft.Documentation", "CS1591: Missing XML comment for publicly visible type or member", Justification = "False positive.")]
    [SuppressMessage("Microsoft.Design", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "Module")]
    [ComVisible(false)]
    public class UAStatusCodeFormatter : CommonFormatter<UAStatusCode>
    {
        #region Constructor

        /// <summary>
        /// Creates a new instance of <see cref="UAStatusCodeFormatter"/>.
        /// </summary>
        public UAStatusCodeFormatter()
        {
            // Sets G as the default format name, as the attribute-data formatter does.
            DefaultFormat = "G";
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Converts to string, using the format and formattable object.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1")]
        [SuppressMessage("Microsoft.Naming", "CA1719:ParameterNamesShouldNotMatchMemberNames", MessageId = "0#")]
        public override string Format(string format, UAStatusCode arg, IFormatProvider formatProvider)
        {
            // The code-bit text always comes first, whether or not flag bits are set.
            var codeBitsString = UACodeBits.MakeString(arg.CodeBits);
            var flagBits = arg.FlagBits;
            // With no flag bits, the result is just the code-bit string, with no brackets.
            if (flagBits == 0)
            {
                return codeBitsString;
            }
            // X4 pads to at least four upper-case hex digits, so flag bits 0x0400 give [0x0400]
            // and 5 gives [0x0005], while larger values use more digits.
            return string.Format(CultureInfo.CurrentCulture, "{0}[0x{1:X4}]", codeBitsString, flagBits);
        }

        #endregion
    }
}
