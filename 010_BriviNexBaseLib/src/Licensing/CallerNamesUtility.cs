using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Licensing
{
    /// <summary>
    /// Matches a calling executable against the caller names a license enables.
    /// </summary>
    [CLSCompliant(true)]
    public static class CallerNamesUtility
    {
        /// <summary>
        /// Determines whether the Exe-name part (file name without extension) of the caller matches one of the
        /// patterns, ignoring case. A pattern may use the wildcards * and ?.
        /// </summary>
        public static bool ValidateStrings([NotNull] IEnumerable<string> patterns, [NotNull] string callerName)
        {
            string exeName = Path.GetFileNameWithoutExtension(callerName);
            return patterns.Any(pattern => !string.IsNullOrEmpty(pattern) && Regex.IsMatch(exeName,
                "^" + Regex.Escape(pattern).Replace(@"\*", ".*").Replace(@"\?", ".") + "$",
                RegexOptions.IgnoreCase | RegexOptions.CultureInvariant));
        }
    } // CallerNamesUtility
}
