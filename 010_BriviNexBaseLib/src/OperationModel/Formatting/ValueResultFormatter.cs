/*
 * Extends the operation-result formatter to ValueResult. It keeps the inherited section selection
 * and redefines the four standard formats so that success sections also print the value (V) and,
 * in F and G, its type (Vt).
 */
using System;
using System.Runtime.InteropServices;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Formatting;
using BriviNex.BaseLib.Utilities;

namespace BriviNex.BaseLib.OperationModel.Formatting
{
    /// <summary>
    /// Represents a class that can format instances of the <see cref="ValueResult" /> class.
    /// </summary>
    [ComVisible(false)]
    public class ValueResultFormatter : OperationResultFormatter
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ValueResultFormatter"/> class.
        /// </summary>
        public ValueResultFormatter()
        {
            DefaultFormat = "G";
            // The base constructor has already defined F, f, G and g, so these calls replace them,
            // passing true where the base calls do not. Within a section, \; is a semicolon inside
            // the text and not a section break.
            DefineStandardFormat("F", String.Join(";", new string[] {
                "Success C (0xC(X8)): Mb (Dc diagnostics)\\; V {Vt}",
                "*** Failure: C (0xC(X8)): Mb (Dc diagnostics)\\; V {Vt}",
                "*** Failure: C (0xC(X8)): Mb (Dc diagnostics)\\; V {Vt}"}), true);
            DefineStandardFormat("f", String.Join(";", new string[] {
                "Success C: Mb (Dc diagnostics)\\; V",
                "*** Failure: C: Mb (Dc diagnostics)\\; V",
                "*** Failure: C: Mb (Dc diagnostics)\\; V"}), true);
            // The section counts match the base formats, so SelectSection picks the same outcomes;
            // failure sections leave out V, so a failed result prints no value.
            DefineStandardFormat("G", String.Join(";", new string[] {
                "Success\\; V {Vt}",
                "Success (Dc diagnostics)\\; V {Vt}",
                "Success C (0xC(X8))\\; V {Vt}",
                "*** Failure: Mb",
                "*** Failure C (0xC(X8)): Mb"}), true);
            DefineStandardFormat("g", String.Join(";", new string[] {
                "Success\\; V",
                "Success C\\; V",
                "*** Failure: Mb",
                "*** Failure C: Mb"}), true);
            // Typed to ValueResult because the formatter's own argument type is OperationResult;
            // the optional parameter goes to FormatValue.
            DefineCustomSpecifier<ValueResult>("V()", (arg, parameter, formatProvider) => StringUtilities.FormatValue(formatProvider, parameter, arg.Value));
            DefineCustomSpecifier<ValueResult>("Vt", (arg, formatProvider) => StringUtilities.FormatObject(formatProvider, null, arg.ValueType));
        }
    }
}
