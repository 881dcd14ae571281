using System;
using System.Globalization;
using System.Text;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;

namespace BriviNex.BaseLib.OperationModel
{
    public partial class OperationEventArgs
    {
        /// <summary>
        /// Builds the textual summary of diagnostics information: one line per diagnostic, each message
        /// made single-line and formatted with <paramref name="lineFormat"/>. No diagnostics give an empty string.
        /// </summary>
        [NotNull]
        private string GetDiagnosticsSummary([NotNull] string lineFormat)
        {
            ContractUtils.RequiresNotNull(lineFormat, "lineFormat");
            ContractUtils.EnsuresNotNullResult<string>();

            var builder = new StringBuilder();
            foreach (Exception exception in Diagnostics)
            {
                string message = exception.Message.Replace("\r\n", " ").Replace('\n', ' ').Replace('\r', ' ');
                builder.AppendLine(string.Format(CultureInfo.CurrentCulture, lineFormat, message));
            }
            return builder.ToString();
        }
    } // OperationEventArgs

    /// <summary>
    /// Values used by <see cref="OperationEventArgs"/>.
    /// </summary>
    internal static class OperationEventArgsValues
    {
        /// <summary>
        /// The format of one line of the diagnostics summary; {0} is the single-line diagnostic message.
        /// </summary>
        public const string StatusRootDiagnosticsSummaryFormat = "{0}";
    } // OperationEventArgsValues
} // BriviNex.BaseLib.OperationModel
