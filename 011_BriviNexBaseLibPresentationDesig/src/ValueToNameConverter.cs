/*
 * Shows the name of an object as given by PresentationComponentModelUtilities.GetObjectName, one
 * way only.
 */
using System;
using System.Windows.Data;
using System.Globalization;
using JetBrains.Annotations;
using BriviNex.BaseLib.Presentation.ComponentModel.Internal.Utilities;
namespace BriviNex.BaseLib.Presentation.Design
{
    /// <summary>
    /// Converts a reference-type value into its name (if the object has one).
    /// </summary>
    internal class ValueToNameConverter : IValueConverter
    {
        public object Convert(object value, [CanBeNull] Type targetType, object parameter, [CanBeNull] CultureInfo culture)
        {
            // Target type, parameter and culture are ignored; the result is whatever the name
            // lookup returns.
            return PresentationComponentModelUtilities.GetObjectName(value);
        }

        public object ConvertBack(object value, [CanBeNull] Type targetType, object parameter, [CanBeNull] CultureInfo culture)
        {
            // Binding.DoNothing leaves the source unchanged.
            return Binding.DoNothing;
        }
    }
}
