using System;
using System.ComponentModel;
using System.Drawing.Design;
using JetBrains.Annotations;
using Microsoft.Windows.Design.Model;
using Microsoft.Windows.Design.PropertyEditing;
using BriviNex.BaseLib.Presentation.ComponentModel.Internal;
using BriviNex.BaseLib.Presentation.Design.ComponentModel;
using BriviNex.BaseLib.Presentation.Design.LiveBinding;
using BriviNex.BaseLib.Presentation.Design.Utilities;
using BriviNex.BaseLib.Testing;
using System.ComponentModel.Design;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
namespace BriviNex.BaseLib.Presentation.Design
{
    /// <summary>
    /// Converter that can be used with PropertyValueEditor InlineEditorTemplates to retrieve a string
    /// value to be shown for a property that supports the "Paint" value (i.e. has a UITypeEditor that
    /// supports the PaintValue method).
    /// </summary>
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.53.405.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    internal class PropertyValueToStringValueWithPaintValueSupportConverter<T> : IMultiValueConverter
    {
        /// <summary>Converts source values to a value for the binding target. The data binding engine calls this method when it propagates the values from source bindings to the binding target.</summary>
        /// <returns>A converted value. If the method returns null, the valid null value is used.</returns>
        /// <param name="values">The array of values that the source bindings in the <see cref="T:System.Windows.Data.MultiBinding" /> produces. The value <see cref="F:System.Windows.DependencyProperty.UnsetValue" /> indicates that the source binding has no value to provide for conversion.</param>
        /// <param name="targetType">The type of the binding target property.</param>
        /// <param name="parameter">The converter parameter to use.</param>
        /// <param name="culture">The culture to use in the converter.</param>
        [CanBeNull]
        public object Convert([CanBeNull] object[] values, [CanBeNull] Type targetType, [CanBeNull] object parameter, [CanBeNull] CultureInfo culture)
        {
            try
            {
                if (values is null)
                    return null;
                if (values.Length < 1)
                    return null;
                // Commands are run on every conversion, before any value handling, and a command
                // at the last index gets a null element.
                for (int index = 0; index < values.Length; index++)
                {
                    if (values[index] is WpfPropertiesWindowCommands commands)
                    {
                        // ReSharper disable once PossibleNullReferenceException
                        FrameworkElement uiElement = (index + 1 < values.Length) ? values[index+1] as FrameworkElement : null;
                        WpfPropertiesWindowUtilities.DoCommands(commands, uiElement);
                    }
                }

                // The converter comes in the parameter
                var convertValueTo = parameter as IValueConverter;

                // The third value is the content control that we want to change
                var contentControl = values.Length > 2 ? values[2] as ContentControl : null;

                if (!(contentControl is null))
                {
                    // Try to convert the first value to the given type.
                    if (!(convertValueTo is null))
                    {
                        // The value is first converted to T so that the UITypeEditor registered
                        // for T can paint it; the result is then converted again into the
                        // binding's target type.
                        object toValue = convertValueTo.Convert(values[0], typeof(T), null,
                            culture);

                        // Try to obtain the corresponding type editor
                        if (TypeDescriptor.GetEditor(typeof(T), typeof(UITypeEditor)) is UITypeEditor uiEditor)
                        {
                            // Create the image control from the UITypeEditor
                            object image = UITypeEditorButton.CreateImage(uiEditor, null, toValue);

                            // If we have one, set it to the content control
                            contentControl.Content = image;

                            // And convert the value to the target type.
                            return convertValueTo.Convert(toValue, targetType, null,
                                culture);
                        }
                    }

                    // All else failed, but we are inside, so clear the content.
                    contentControl.Content = null;
                }

                // When all else failed, return the first value converted to the target type.
                return convertValueTo is null
                    ? values[0]
                    : convertValueTo.Convert(values[0], targetType, null,
                        culture);
            }
            catch
            {
            }
            // Any exception yields null, which the binding shows as empty.
            return null;
        }

        /// <summary>Converts a binding target value to the source binding values.</summary>
        /// <returns>An array of values that have been converted from the target value back to the source values.</returns>
        /// <param name="value">The value that the binding target produces.</param>
        /// <param name="targetTypes">The array of types to convert to. The array length indicates the number and types of values that are suggested for the method to return.</param>
        /// <param name="parameter">The converter parameter to use.</param>
        /// <param name="culture">The culture to use in the converter.</param>
        [CanBeNull]
        public object[] ConvertBack([CanBeNull] object value, [CanBeNull] Type[] targetTypes, [CanBeNull] object parameter, [CanBeNull] CultureInfo culture)
        {
            return DoNothingMultiValueConverter.DoNothing(targetTypes);
        }

    }
}
