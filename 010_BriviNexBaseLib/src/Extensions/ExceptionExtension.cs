using System;
using System.Collections.Generic;
using System.Text;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Extensions
{
    /// <summary>
    /// Details added to an exception, and its text with the inner exceptions.
    /// </summary>
    public static class ExceptionExtension
    {
        /// <summary>Adds a line of detail to the exception (kept in its <see cref="Exception.Data"/>).</summary>
        public static void AddDetail([NotNull] this Exception exception, [NotNull] string detail)
        {
            var details = exception.Data[DetailsKey] as List<string>;
            if (details == null)
                exception.Data[DetailsKey] = details = new List<string>();
            details.Add(detail);
        }

        /// <summary>
        /// The messages of the exception and of its inner exceptions (each with the type, and followed by its details),
        /// one per line.
        /// </summary>
        [NotNull]
        public static string GetDescendLines([NotNull] this Exception exception)
        {
            var sb = new StringBuilder();
            for (Exception e = exception; e != null; e = e.InnerException)
            {
                if (sb.Length != 0)
                    sb.AppendLine();
                sb.Append(e.GetType().FullName).Append(": ").Append(e.Message);
                if (e.Data[DetailsKey] is List<string> details)
                    foreach (string detail in details)
                        sb.AppendLine().Append(detail);
            }
            return sb.ToString();
        }

        private const string DetailsKey = "BriviNex.BaseLib.Extensions.ExceptionExtension.Details";
    } // ExceptionExtension
}
