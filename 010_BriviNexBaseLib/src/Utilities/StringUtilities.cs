using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Utilities
{
    /// <summary>
    /// Helpers for making strings from objects.
    /// </summary>
    [CLSCompliant(true)]
    public static class StringUtilities
    {
        /// <summary>
        /// Formats an object with the current culture; null gives an empty string.
        /// </summary>
        [NotNull]
        public static string FormatObject([CanBeNull] object value)
        {
            return FormatObject(CultureInfo.CurrentCulture, null, value);
        }

        /// <summary>
        /// Formats an object using the format and provider when it is <see cref="IFormattable"/>; null gives an
        /// empty string.
        /// </summary>
        [NotNull]
        public static string FormatObject([CanBeNull] IFormatProvider formatProvider, [CanBeNull] string format, [CanBeNull] object value)
        {
            if (value == null)
                return "";
            if (value is IFormattable formattable)
                return formattable.ToString(format, formatProvider) ?? "";
            return value.ToString() ?? "";
        }

        /// <summary>
        /// Formats a value: a string or a scalar as <see cref="FormatObject(IFormatProvider,string,object)"/> does,
        /// a collection as its formatted elements in braces, separated by commas.
        /// </summary>
        [NotNull]
        public static string FormatValue([CanBeNull] IFormatProvider formatProvider, [CanBeNull] string format, [CanBeNull] object value)
        {
            if (value is IEnumerable enumerable && !(value is string))
                return "{" + FromElements(enumerable.Cast<object>().Select(element => FormatValue(formatProvider, format, element)), ", ") + "}";
            return FormatObject(formatProvider, format, value);
        }

        /// <summary>
        /// Joins the string forms of the elements with the separator.
        /// </summary>
        [NotNull]
        public static string FromElements([NotNull] IEnumerable elements, [CanBeNull] string separator)
        {
            return string.Join(separator, elements.Cast<object>().Select(element => FormatObject(element)));
        }
    } // StringUtilities
}
