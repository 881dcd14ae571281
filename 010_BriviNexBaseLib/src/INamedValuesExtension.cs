using System;
using System.Globalization;
using JetBrains.Annotations;

namespace BriviNex.BaseLib
{
    /// <summary>
    /// Extension methods for <see cref="INamedValues"/>.
    /// </summary>
    [CLSCompliant(true)]
    public static class INamedValuesExtension
    {
        /// <summary>
        /// Returns the name of the value, or the value's invariant string form when it has no name.
        /// </summary>
        [NotNull]
        public static string GetDisplayStringByValue([NotNull] this INamedValues namedValues, [CanBeNull] object value)
        {
            if (namedValues.FindName(value, out string name) && name != null)
                return name;
            return Convert.ToString(value, CultureInfo.InvariantCulture) ?? "";
        }
    } // INamedValuesExtension
}
