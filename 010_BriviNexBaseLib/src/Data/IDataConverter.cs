using System;
using System.Globalization;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
namespace BriviNex.BaseLib.Data
{
    /// <summary>
    /// Common part of the data converter interface.
    /// </summary>
    [CLSCompliant(true), ComVisible(false)]
    [ContractClass(typeof(IDataConverterContract))]
    public interface IDataConverter
    {
        /// <overloads>
        /// <summary>
        /// Converts given data.
        /// </summary>
        /// </overloads>
        /// <summary>
        /// Converts given data.
        /// </summary>
        /// <param name="value">Data value.</param>
        /// <param name="parameter">Parameter value.</param>
        /// <param name="culture">Culture to use in the converter.</param>
        /// <returns>Converted data.</returns>
        [CanBeNull]
        object Convert([CanBeNull] object value, [CanBeNull] object parameter, [NotNull] CultureInfo culture);

        /// <summary>
        /// Converts given data back.
        /// </summary>
        /// <param name="value">Data value.</param>
        /// <param name="parameter">Parameter value.</param>
        /// <param name="culture">Culture to use in the converter.</param>
        /// <returns>Converted back data.</returns>
        [CanBeNull]
        object ConvertBack([CanBeNull] object value, [CanBeNull] object parameter, [NotNull] CultureInfo culture);
    }
}
