using System;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Extensions
{
    /// <summary>
    /// Extension methods for <see cref="Guid"/>.
    /// </summary>
    [CLSCompliant(true)]
    public static class GuidExtension
    {
        /// <summary>
        /// Returns the GUID in the "B" format (in braces).
        /// </summary>
        [NotNull]
        public static string ToStringB(this Guid guid)
        {
            return guid.ToString("B");
        }
    } // GuidExtension
}
