/*
 * Formats OperationResult values through named standard formats, each a semicolon-joined list of
 * sections, plus custom specifiers that read fields of the result. The constructor registers all
 * formats and specifiers. The overridden SelectSection then picks one section of the chosen format
 * from the result's success flag, error code and diagnostics count. A format with fewer sections
 * therefore folds several outcomes onto one section.
 */
using System;
using System.Runtime.InteropServices;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Collections.Generic.Extensions;
using BriviNex.BaseLib.Formatting;
using BriviNex.BaseLib.Utilities;

namespace BriviNex.BaseLib.OperationModel.Formatting
{
    /// <summary>
    /// Represents a class that can format instances of the <see cref="OperationResult" /> class.
    /// </summary>
    [CLSCompliant(true)]
    [ComVisible(false)]
    public class OperationResultFormatter : CommonFormatter<OperationResult>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OperationResultFormatter"/> class.
        /// </summary>
        public OperationResultFormatter()
        {
            DefaultFormat = "G";
            // Three sections, ordered from least to most severe like every format here; the
            // success line still shows code, message and diagnostics because SelectSection can
            // pick it for a result that has a non-zero code.
            DefineStandardFormat("F", String.Join(";", new string[] {
                "Success C (0xC(X8)): Mb (Dc diagnostics)",
                "*** Failure: C (0xC(X8)): Mb (Dc diagnostics)",
                "*** Failure: C (0xC(X8)): Mb (Dc diagnostics)"}));
            DefineStandardFormat("f", String.Join(";", new string[] {
                "Success C: Mb (Dc diagnostics)",
                "*** Failure: C: Mb (Dc diagnostics)",
                "*** Failure: C: Mb (Dc diagnostics)"}));
            // Five sections, one per outcome: plain success, success with diagnostics, success
            // with a code, failure, and failure with a code.
            DefineStandardFormat("G", String.Join(";", new string[] {
                "Success",
                "Success (Dc diagnostics)",
                "Success C (0xC(X8))",
                "*** Failure: Mb",
                "*** Failure C (0xC(X8)): Mb"}));
            DefineStandardFormat("g", String.Join(";", new string[] {
                "Success",
                "Success C",
                "*** Failure: Mb",
                "*** Failure C: Mb"}));
            // Names ending in () take an optional parenthesized parameter, since the formats use
            // both C and C(X8).
            DefineCustomSpecifier("@()", (arg, parameter, formatProvider) => StringUtilities.FormatObject(formatProvider, parameter, arg.State));
            DefineCustomSpecifier("Dc()", (arg, parameter, formatProvider) => arg.DiagnosticsCount.ToString(parameter, formatProvider));
            DefineCustomSpecifier("Ds", (arg, formatProvider) => arg.DiagnosticsSummary);
            DefineCustomSpecifier("K", (arg, formatProvider) => arg.Succeeded.ToString());
            DefineCustomSpecifier("M", (arg, formatProvider) => arg.ErrorMessage);
            DefineCustomSpecifier("Mb", (arg, formatProvider) => arg.ErrorMessageBrief);
            // The parameter goes to ErrorCode.ToString as a numeric format, so C(X8) prints eight
            // hex digits after the literal 0x.
            DefineCustomSpecifier("C()", (arg, parameter, formatProvider) => arg.ErrorCode.ToString(parameter, formatProvider));
            // Returns an empty string rather than null when there is no exception.
            DefineCustomSpecifier("X", (arg, formatProvider) => arg.Exception == null ? "" : arg.Exception.ToString());
        }

        /// <summary>
        /// Selects a format string section that shall be used for formatting the <paramref name="arg" />.
        /// </summary>
        /// <param name="count">Number of available format string sections.</param>
        /// <param name="arg">Items to format.</param>
        /// <returns>
        /// Index of the format string section to use for the values.
        /// </returns>
        protected override int SelectSection(int count, OperationResult arg)
        {
            // The order matters because the first matching predicate wins: a failure with a code
            // must be tested before a plain failure.
            Predicate<OperationResult>[] predicates =
                new Predicate<OperationResult>[]
                    {
                        operationResult => operationResult.Succeeded == false && operationResult.ErrorCode != 0,
                        operationResult => operationResult.Succeeded == false,
                        operationResult => operationResult.ErrorCode != 0,
                        operationResult => operationResult.DiagnosticsCount != 0,
                    };
            int count2 = predicates.FindIndexOrCount(predicate => predicate(arg));
            // Picks a section counting back from the last one. With G (5 sections): a failure with
            // a code matches index 0, giving section 4. A success with only diagnostics matches
            // index 3, giving section 1. A result matching nothing gives 4, so section 0. With F
            // (3 sections) a diagnostics-only success gives 3-3-1 = -1, and Math.Max clamps it to
            // section 0.
            return Math.Max(0, count - count2 - 1);
        }
    }
}
