using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Markup;
using JetBrains.Annotations;
using Microsoft.Windows.Design.Model;
using Microsoft.Windows.Design.PropertyEditing;
using Microsoft.Windows.Design.Services;
using BriviNex.BaseLib.Extensions.Internal;
using BriviNex.BaseLib.Presentation.ComponentModel.Internal;
using BriviNex.BaseLib.Presentation.ComponentModel.Internal.Utilities;
using BriviNex.BaseLib.Presentation.Design.ComponentModel;
using BriviNex.BaseLib.Presentation.Design.Utilities;
using BriviNex.BaseLib.Testing;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.Design;
using System.Xaml;
// ReSharper disable once CheckNamespace
namespace BriviNex.BaseLib.Presentation.Design
{
    /// <summary>
    /// Converter that allows two-way conversion between <see cref="INamedReference"/>
    /// and its referenced object.
    /// </summary>
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.53.405.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    internal class TwoWayNamedReferenceMultiValueConverter : MarkupExtension, IMultiValueConverter
    {
        /// <summary>
        /// Expected values: [0] the component value, [1] the PropertyValue, [2] the standard values
        /// and [3] an optional ComboBox. Fewer than four values throws, and the catch turns that
        /// into null. The parameter is the reference type to convert to.
        /// </summary>
        [CanBeNull]
        public object Convert([CanBeNull] object[] values, [CanBeNull] Type targetType, [CanBeNull] object parameter, [CanBeNull] CultureInfo culture)
        {
            try
            {
                if (values is null)
                    return null;
                object componentProperty = values[0];
                // ReSharper disable once SuspiciousTypeConversion.Global
                var propertyValue = values[1] as PropertyValue;
                object standardValues = values[2] as IEnumerable;
                var objectExtenderComboBox = values[3] as ComboBox;
                object targetElement = WpfDesignUtilities.FindInstance(propertyValue);
                PropertyEntry propertyEntry = propertyValue?.ParentProperty;

                // ReSharper disable once SuspiciousTypeConversion.Global
                if (componentProperty is IComponent { Site: INamedReference objectValue })
                {
                    bool found = false;
                    ModelItem rootElementModelItem = propertyEntry?.Context?.Services
                        ?.GetService<ModelService>()?.Root;
                    if (!(rootElementModelItem is null))
                    {
                        object rootElement = rootElementModelItem.GetCurrentValue();

                        object referencedInstance = NameScopeHelper.FindObject(objectValue.GetReferenceName(),
                            new PresentationContextProvider()
                            {
                                PresentationContext = new PresentationContext()
                                {
                                    IsValid = true,
                                    RootObjectProvider = new RootObjectProvider(rootElement),
                                },
                            }, false);
                        if (!(referencedInstance is null))
                        {
                            componentProperty = referencedInstance;
                            found = true;
                        }
                    }
                    if (!found)
                    {
                        // OK, the object reference is unknown. Build a special object and hope for the best.
                        return new NamedReference(objectValue.GetReferenceName());
                    }
                }
                // Keep the property of the target element in sync with the value.
                if (!(targetElement is null) && !(propertyEntry is null) && !(propertyEntry.PropertyName is null))
                {
                    // The designed instance's CLR property is written directly so the live
                    // designer view matches the edited value; it is written only when the value
                    // differs, to avoid redundant sets.
                    PropertyInfo propertyInfo = targetElement.GetType().GetPropertyOnNearestLevel(propertyEntry.PropertyName);
                    if (propertyInfo != null
                        && !Equals(propertyInfo.GetValue(targetElement), componentProperty))
                    {
                        if (componentProperty is null)
                        {
                            // Null is written through as a clear. Any other non-reference value
                            // that differs is left to the normal property pipeline.
                            propertyInfo.SetValue(targetElement, null);
                        }
                        else if (componentProperty is INamedReference)
                        {
                            propertyInfo.SetValue(targetElement, PresentationAdjustmentUtilities.ConvertValueToReferenceType(propertyInfo.PropertyType, componentProperty));
                        }
                    }
                }
                if (componentProperty is null)
                    return null;
                object objectValue2 = PresentationAdjustmentUtilities.ConvertValueToReferenceType((parameter as Type) ?? typeof(object), componentProperty);

                if (!(objectExtenderComboBox is null))
                {
                    // The ComboBox list is rebuilt so that the current value always appears among
                    // its items, even when it is not a standard value.
                    objectExtenderComboBox.ItemsSource = ExtendStandardValues(standardValues as IEnumerable, objectValue2);
                }
                return objectValue2;
            }
            catch
            {
            }
            return null;
        }

        [CanBeNull]
        public object[] ConvertBack([CanBeNull] object value, [CanBeNull] Type[] targetTypes, [CanBeNull] object parameter, [CanBeNull] CultureInfo culture)
        {
            object convertedValue = null;
            if (!(value is null))
                convertedValue = PresentationAdjustmentUtilities.ConvertValueToReferenceType((parameter as Type) ?? typeof(object), value);
            // Only the first source, the component value, is written back; the PropertyValue,
            // standard values and ComboBox bindings are left untouched.
            return new[] { convertedValue, Binding.DoNothing, Binding.DoNothing, Binding.DoNothing };
        }

        /// <summary>
        /// When implemented in a derived class, returns an object that is set as the value
        /// of the target property for this markup extension.
        /// </summary>
        /// <returns>
        /// The object value to set on the property where the extension is applied.
        /// </returns>
        /// <param name="serviceProvider">Object that can provide services for the markup extension.</param>
        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            // Returning itself lets the converter be used directly as a XAML markup extension
            // without a resource.
            return this;
        }

        /// <summary>
        /// Extends standard values so that the reference will always be there.
        /// </summary>
        /// <param name="standardValues">The standard values.</param>
        /// <param name="value">The value.</param>
        /// <returns>The extended standard values.</returns>
        [CanBeNull]
        private static IEnumerable ExtendStandardValues([CanBeNull] IEnumerable standardValues, [CanBeNull] object value)
        {
            // With no value to add, the original sequence is returned as is, not copied.
            if (value is null)
                return standardValues;

            Collection<object> list = new();
            bool found = false;
            if (!(standardValues is null))
            {
                // Items are copied in their original order. Equals is used, so an equal but
                // distinct instance counts as present.
                foreach (var item in standardValues)
                {
                    list.Add(item);
                    if (!found)
                        found = Equals(item, value);
                }
            }
            if (!found)
            {
                // The value is appended at the end, without sorting.
                list.Add(value);
            }

            return list;
        }
    }
}
