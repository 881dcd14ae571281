/*
 * Decides whether an element's content is wider than the space it has. It returns Visible if so,
 * and Collapsed otherwise or on any exception. It remeasures the element with unlimited space and
 * compares the new desired width with the old one (TextBlock only), then with the actual width.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Globalization;
using JetBrains.Annotations;
namespace BriviNex.BaseLib.Presentation.Design
{
    /// <summary>
    /// A converter for Visible and Collapsed values.
    /// </summary>
    internal class TextIsTrimmedToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, [CanBeNull] Type targetType, object parameter, [CanBeNull] CultureInfo culture)
        {
            try
            {
                // Null and non-element values count as not trimmed.
                if (!(value is FrameworkElement element))
                    return Visibility.Collapsed;
                if (element is TextBlock)
                {
                    double previous = element.DesiredSize.Width;
                    element.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
                    // For example, a desired width of 80 before and 120 after an unconstrained
                    // measure means the text was cut.
                    if (previous < element.DesiredSize.Width)
                        return Visibility.Visible;
                }
                // Support editable combobox - pretty hacky but good enough.
                element.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
                // For a ComboBox, the scroll bar width is taken off the available width. With
                // ActualWidth 100, a bar of 17 and a desired width of 90, 83 < 90 gives Visible.
                double borderWidth = (element is ComboBox) ? SystemParameters.VerticalScrollBarWidth : 0;
                if (element.ActualWidth - borderWidth < element.DesiredSize.Width)
                    return Visibility.Visible;
            }
            catch
            {
            }
            return Visibility.Collapsed;
        }

        public object ConvertBack(object value, [CanBeNull] Type targetType, object parameter, [CanBeNull] CultureInfo culture)
        {
            return Binding.DoNothing;
        }
    }
}
