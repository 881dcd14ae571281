/*
 * Formats UAAttributeData through the CommonFormatter base. The constructor registers named
 * standard formats and the custom specifiers they are built from, and SelectSection picks which
 * section of a format applies to a given value. In the two-section formats, an unescaped semicolon
 * separates the sections, and the second section, which omits V, is chosen when the data has no
 * value. Specifiers whose names end in () take a parameter that is passed on as the inner format,
 * while the others take none.
 */
namespace BriviNex.EasyOpc.UA.Formatting
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    using BriviNex.BaseLib;
    using BriviNex.BaseLib.Collections.Generic;
    using BriviNex.BaseLib.Collections.Generic.Extensions;
    using BriviNex.BaseLib.ExtensionMethods;
    using BriviNex.BaseLib.ComponentModel;
    using BriviNex.BaseLib.Diagnostics;
    using BriviNex.BaseLib.Diagnostics.Contracts;
    using BriviNex.BaseLib.Formatting;
    using BriviNex.BaseLib.Utilities;

    /// <summary>
    /// Formats an <see cref="UAAttributeData"/> object.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0#")]
    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1#")]
    [SuppressMessage("Microsoft.Documentation", "CS1570: XML comment has badly formed XML", Justification = "False positive.")]
    [SuppressMessage("Microsoft.Documentation", "CS1572: XML comment has a param tag, but there is no parameter by that name", Justification = "False positive.")]
    [SuppressMessage("Microsoft.Documentation", "CS1573: Parameter has no matching param tag in the XML comment (but other parameters do)", Justification = "False positive.")]
    [SuppressMessage("Microsoft.Documentation", "CS1591: Missing XML comment for publicly visible type or member", Justification = "False positive.")]
    [ComVisible(false)]
    public class UAAttributeDataFormatter : CommonFormatter<UAAttributeData>
    {
        #region Constructor

        /// <summary>
        /// Creates a new instance of <see cref="UAAttributeDataFormatter"/>.
        /// </summary>
        public UAAttributeDataFormatter()
        {
            // G has two sections, so SelectSection decides between them for each value.
            DefaultFormat = "G";
            // Upper-case names include the value type through {Vt}, and lower-case ones leave it
            // out. B and b show the source timestamp O but not the server timestamp R.
            DefineStandardFormat("B", "V {Vt} @O\\; S;@O\\; S");
            DefineStandardFormat("b", "V @O\\; S;@O\\; S");
            // F and f have a single section, so SelectSection returns 0 for them and the V part is
            // kept even when there is no value.
            DefineStandardFormat("F", "V {Vt} @O @@R\\; S");
            DefineStandardFormat("f", "V @O @@R\\; S");
            DefineStandardFormat("G", "V {Vt} @O @@R\\; S;@O @@R\\; S");
            DefineStandardFormat("g", "V @O @@R\\; S;@O @@R\\; S");

            // These parameterless specifiers render the status and value flags through
            // bool.ToString with the format provider.
            DefineCustomSpecifier("Hbs", (arg, formatProvider) => arg.HasBadStatus.ToString(formatProvider));
            DefineCustomSpecifier("Hgs", (arg, formatProvider) => arg.HasGoodStatus.ToString(formatProvider));
            DefineCustomSpecifier("Hus", (arg, formatProvider) => arg.HasUncertainStatus.ToString(formatProvider));
            DefineCustomSpecifier("Hv", (arg, formatProvider) => arg.HasValue.ToString(formatProvider));
            // The parameter is handed to the member's ToString as its format. The l variants read
            // the local forms of the same timestamps.
            DefineCustomSpecifier("O()", (arg, parameter, formatProvider) => arg.SourceTimestamp.ToString(parameter, formatProvider));
            DefineCustomSpecifier("Ol()", (arg, parameter, formatProvider) => arg.SourceTimestampLocal.ToString(parameter, formatProvider));
            DefineCustomSpecifier("R()", (arg, parameter, formatProvider) => arg.ServerTimestamp.ToString(parameter, formatProvider));
            DefineCustomSpecifier("Rl()", (arg, parameter, formatProvider) => arg.ServerTimestampLocal.ToString(parameter, formatProvider));
            DefineCustomSpecifier("S()", (arg, parameter, formatProvider) => arg.StatusCode.ToString(parameter, formatProvider));
            // Unlike the typed members above, the value goes through StringUtilities.FormatValue,
            // which receives the parameter as its format.
            DefineCustomSpecifier("V()", (arg, parameter, formatProvider) => StringUtilities.FormatValue(formatProvider, parameter, arg.Value));
            // The value type is rendered with a null format, so this specifier takes no parameter.
            DefineCustomSpecifier("Vt", (arg, formatProvider) => StringUtilities.FormatObject(formatProvider, null, arg.ValueType));
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Selects the format section to be used for a specific argument.
        /// </summary>
        /// <param name="count">The number of format sections available.</param>
        /// <param name="arg">The argument to be formatted.</param>
        protected override int SelectSection(int count, UAAttributeData arg)
        {
            // The predicates are tested in order, and a match selects a section counted from the
            // end, so this single predicate maps to the last section.
            var predicates = new Predicate<UAAttributeData>[]
                {
                    attributeData => !attributeData.HasValue
                };

            // FindIndexOrCount yields the index of the first matching predicate, or the predicate
            // count (1) when none match.
            var possibleIndex = predicates.FindIndexOrCount(predicate => predicate(arg));
            // With G's two sections, missing data gives index 0 and 2-0-1 = 1, which is the second
            // section without V. Present data gives 1 and 2-1-1 = 0, which is the first section.
            // Math.Max keeps single-section formats at 0 instead of -1.
            return Math.Max(0, count - possibleIndex - 1);
        }

        #endregion
    }
}
