using System;
using JetBrains.Annotations;

namespace BriviNex.BaseLib
{
    /// <summary>
    /// Small string helpers.
    /// </summary>
    [CLSCompliant(true)]
    public static class MiscUtils
    {
        /// <summary>
        /// Returns the string in double quotes, or an empty string when it is null or empty.
        /// </summary>
        [NotNull]
        public static string QuotedStringIfNotEmpty([CanBeNull] string value)
        {
            return string.IsNullOrEmpty(value) ? "" : "\"" + value + "\"";
        }
    } // MiscUtils
}
