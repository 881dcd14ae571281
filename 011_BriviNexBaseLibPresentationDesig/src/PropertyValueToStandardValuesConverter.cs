/*
 * Turns a designer PropertyValue into the standard values offered by its property's TypeConverter.
 * It finds the live instance behind the value and takes the converter from the parent property
 * entry. It then builds a type descriptor context from that instance, its PropertyDescriptor and a
 * root object provider for the root of the primary selection. A missing converter or any thrown
 * exception yields null, and ConvertBack never writes anything back.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Data;
using System.Globalization;
using JetBrains.Annotations;
using Microsoft.Windows.Design.PropertyEditing;
using BriviNex.BaseLib.Presentation.Design.ComponentModel;
using BriviNex.BaseLib.Presentation.Design.Utilities;
using BriviNex.BaseLib.Testing;
namespace BriviNex.BaseLib.Presentation.Design
{
    /// <summary>
    /// Converts StandardValues of a type converter.
    /// </summary>
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.53.405.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    internal class PropertyValueToStandardValuesConverter : IValueConverter
    {
        public object Convert(object value, [CanBeNull] Type targetType, object parameter, [CanBeNull] CultureInfo culture)
        {
            try
            {
                if (!(value is PropertyValue propertyValue))
                    return null;
                object instance = WpfDesignUtilities.FindInstance(propertyValue);

                TypeConverter typeConverter = null;
                PropertyEntry propertyEntry = propertyValue.ParentProperty;
                if (propertyEntry != null)
                {
                    typeConverter = WpfVSxxxxDesignUtilities.GetConverterPropertyValue(propertyEntry);
                }
                // Without a converter there is nothing to ask for standard values, so the method
                // returns before any context is built.
                if (typeConverter is null)
                    return null;

                PropertyDescriptor propertyDescriptor = WpfDesignUtilities.RetrievePropertyDescriptor(propertyValue, instance);
                // The root object provider gets null when there is no selection or root, or when
                // the root is not a DependencyObject, since the ?. chain and the "as" cast both
                // end in null.
                var context = new PresentationTypeDescriptorContext(instance, propertyDescriptor, true, true)
                {
                    PresentationContext =
                    {
                        RootObjectProvider = new RootObjectProvider(
                            propertyValue.ParentProperty?.Context?.Items?.GetValue<Microsoft.Windows.Design.Interaction.Selection>()
                                ?.PrimarySelection
                                ?.Root?.GetCurrentValue() as DependencyObject)
                    }
                };
                return typeConverter.GetStandardValues(context);
            }
            catch
            {
            }
            // Reached only after the empty catch has swallowed an exception.
            return null;
        }

        public object ConvertBack(object value, [CanBeNull] Type targetType, object parameter, [CanBeNull] CultureInfo culture)
        {
            // Binding.DoNothing leaves the source untouched, so the list flows one way only.
            return Binding.DoNothing;
        }
    }
}
