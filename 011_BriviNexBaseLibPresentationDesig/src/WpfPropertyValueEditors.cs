using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Drawing.Design;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Markup;
using JetBrains.Annotations;
using Microsoft.Windows.Design.PropertyEditing;
using BriviNex.BaseLib.Presentation.Design.Extensions;
using BriviNex.BaseLib.Presentation.Design.Utilities;

namespace BriviNex.BaseLib.Presentation.Design
{
    #region // Common and Xaml value converters.

    /// <summary>
    /// Represents a value converter that converts boolean true/false value to different user-provided objects.
    /// </summary>
    /// <typeparam name="T">The type of user-provided objects.</typeparam>
    internal class BooleanConverter<T> : IValueConverter
    {
        #region Public properties

        /// <summary>
        /// Gets or sets the object to convert to from boolean true value.
        /// </summary>
        /// <returns>
        /// The object to convert to from boolean true value.
        /// </returns>
        [CanBeNull]
        public T True { get; set; }

        /// <summary>
        /// Gets or sets the object to convert to from boolean false value.
        /// </summary>
        /// <returns>
        /// The object to convert to from boolean false value.
        /// </returns>
        [CanBeNull]
        public T False { get; set; }

        #endregion

        #region Implementation of IValueConverter

        /// <summary>
        /// Converts a value.
        /// </summary>
        /// <returns>
        /// A converted value. 
        /// </returns>
        /// <param name="value">The value to convert.</param>
        /// <param name="targetType">The target type for the conversion.</param>
        /// <param name="parameter">This parameter is not currently used.</param>
        /// <param name="culture">This parameter is not currently used.</param>
        public object Convert(object value, [CanBeNull] Type targetType, object parameter,
            [CanBeNull] CultureInfo culture)
        {
            // A value that is not a bool, such as null or an UnsetValue, leaves the target
            // unchanged instead of choosing False.
            if((value is bool boolValue))
            {
                return boolValue ? True : False;
            }

            return System.Windows.Data.Binding.DoNothing;
        }

        /// <summary>
        /// Converts a value.
        /// </summary>
        /// <returns>
        /// A converted value. 
        /// </returns>
        /// <param name="value">The value to convert.</param>
        /// <param name="targetType">The target type for the conversion.</param>
        /// <param name="parameter">This parameter is not currently used.</param>
        /// <param name="culture">This parameter is not currently used.</param>
        public object ConvertBack(object value, [CanBeNull] Type targetType, object parameter,
            [CanBeNull] CultureInfo culture)
        {
            // When True and False are equal, the value maps back to true, because that comparison
            // comes first. A value matching neither is not passed back.
            if(value is T)
            {
                if(object.Equals(value, True))
                    return true;
                if(object.Equals(value, False))
                    return false;
            }

            return System.Windows.Data.Binding.DoNothing;
        }

        #endregion
    }

    /// <summary>
    /// Represents a value converter that converts boolean true value to <see cref="Visibility.Visible"/>,
    /// and boolean false value to <see cref="Visibility.Collapsed"/>.
    /// </summary>
    internal class BooleanToVisibilityConverter : IValueConverter
    {
        #region Implementation of IValueConverter

        /// <summary>
        /// Converts a value.
        /// </summary>
        /// <returns>
        /// A converted value. 
        /// </returns>
        /// <param name="value">The value to convert.</param>
        /// <param name="targetType">The target type for the conversion.</param>
        /// <param name="parameter">This parameter is not currently used.</param>
        /// <param name="culture">This parameter is not currently used.</param>
        public object Convert(object value, [CanBeNull] Type targetType, object parameter,
            [CanBeNull] CultureInfo culture)
        {
            // Anything other than a bool, including null, hides the element.
            if(value is bool boolValue)
            {
                return boolValue ? Visibility.Visible : Visibility.Collapsed;
            }
            return Visibility.Collapsed;
        }

        /// <summary>
        /// Converts a value.
        /// </summary>
        /// <returns>
        /// A converted value. 
        /// </returns>
        /// <param name="value">The value to convert.</param>
        /// <param name="targetType">The target type for the conversion.</param>
        /// <param name="parameter">This parameter is not currently used.</param>
        /// <param name="culture">This parameter is not currently used.</param>
        public object ConvertBack(object value, [CanBeNull] Type targetType, object parameter,
            [CanBeNull] CultureInfo culture)
        {
            // Hidden also maps back to false, so the round trip is not symmetric.
            if(value as Visibility? == Visibility.Visible)
            {
                return true;
            }

            return false;
        }

        #endregion
    }

    /// <summary>
    /// Represents a composite value converter that chains other value converters in its <see cref="Converters"/> property.
    /// </summary>
    [ContentProperty("Converters")]
    [ContentWrapper(typeof(ValueConverterCollection))]
    internal class CompositeValueConverter : IValueConverter
    {
        #region Public properties

        /// <summary>
        /// Gets the collection of value converters.
        /// </summary>
        /// <returns>
        /// The collection of value converters.
        /// </returns>
        [NotNull]
        public ValueConverterCollection Converters
        {
            // Getter only. XAML fills the converters through the content property, and the
            // collection instance itself is never replaced.
            get
            {
                return _converters;
            }
        }

        #endregion

        #region Implementation of IValueConverter

        /// <summary>
        /// Converts a value.
        /// </summary>
        /// <returns>
        /// A converted value. 
        /// </returns>
        /// <param name="value">The value to convert.</param>
        /// <param name="targetType">The target type for the conversion.</param>
        /// <param name="parameter">The converter parameter to use.</param>
        /// <param name="culture">This parameter is not currently used.</param>
        public object Convert(object value, [CanBeNull] Type targetType, object parameter,
            [CanBeNull] CultureInfo culture)
        {
            // The converters run in collection order, each taking the output of the previous one.
            // An empty collection returns the value unchanged. A null entry turns the value into
            // null for every later step.
            return Converters.Aggregate(value, (current, converter) => converter?.Convert(current, targetType, parameter, culture));
        }

        /// <summary>
        /// Converts a value.
        /// </summary>
        /// <returns>
        /// A converted value. 
        /// </returns>
        /// <param name="value">The value to convert.</param>
        /// <param name="targetType">The target type for the conversion.</param>
        /// <param name="parameter">The converter parameter to use.</param>
        /// <param name="culture">This parameter is not currently used.</param>
        public object ConvertBack(object value, [CanBeNull] Type targetType, object parameter,
            [CanBeNull] CultureInfo culture)
        {
            // Runs in reverse order, so the last converter in Convert is the first to undo its
            // step. Example: converters A then B convert back as B then A.
            return Converters.Reverse().Aggregate(value, (current, converter) => converter?.ConvertBack(current, targetType, parameter, culture));
        }

        [UsedImplicitly]
        private void ObjectInvariant()
        {
            System.Diagnostics.Contracts.Contract.Invariant(_converters != null);
        }

        #endregion

        #region Attributes

        /// <summary>
        /// The collection that holds value converters.
        /// </summary>
        [NotNull]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly ValueConverterCollection _converters = new ValueConverterCollection();
        #endregion
    }

    #endregion

    /// <summary>
    /// Represents a collection of value converters.
    /// </summary>
    [BriviNex.BaseLib.Testing.TesterAttribute("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.53.405.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public sealed class ValueConverterCollection: Collection<IValueConverter>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ValueConverterCollection"/> class.
        /// </summary>
        public ValueConverterCollection()
        {
        }

        #endregion
    }

    /// <summary>
    /// Provides an <see cref="IMultiValueConverter"/> with common functionality.
    /// </summary>
    [BriviNex.BaseLib.Testing.TesterAttribute("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.53.405.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public class DoNothingMultiValueConverter: IMultiValueConverter
    {
        #region Implementation of IMultiValueConverter

        /// <summary>
        /// Converts source values to a value for the binding target. This method returns <see cref="System.Windows.Data.Binding.DoNothing"/>.
        /// </summary>
        /// <returns>
        /// A converted value. If the method returns null, the valid null value is used.
        /// </returns>
        /// <param name="values">The array of values that the source bindings in the <see cref="T:System.Windows.Data.MultiBinding" /> produces.</param><param name="targetType">The type of the binding target property.</param><param name="parameter">The converter parameter to use.</param><param name="culture">The culture to use in the converter.</param>
        [CanBeNull]
        public object Convert([CanBeNull] object[] values, [CanBeNull] Type targetType, [CanBeNull] object parameter, [CanBeNull] CultureInfo culture)
        {
            return System.Windows.Data.Binding.DoNothing;
        }

        /// <summary>
        /// Converts a binding target value to the source binding values. This method returns <see cref="System.Windows.Data.Binding.DoNothing"/> for all target types.
        /// </summary>
        /// <returns>
        /// An array of values that have been converted from the target value back to the source values. This method always returns <see cref="System.Windows.Data.Binding.DoNothing"/> for all target types if the <paramref name="targetTypes"/> is not null, or null otherwise.
        /// </returns>
        /// <param name="value">The value that the binding target produces.</param><param name="targetTypes">The array of types to convert to. The array length indicates the number and types of values that are suggested for the method to return.</param><param name="parameter">The converter parameter to use.</param><param name="culture">The culture to use in the converter.</param>
        [CanBeNull]
        public object[] ConvertBack([CanBeNull] object value, [CanBeNull] Type[] targetTypes, [CanBeNull] object parameter, [CanBeNull] CultureInfo culture)
        {
            // The same array is built again by DoNothing, whose result is what is returned.
            if(targetTypes is null)
                return null;

            var valueCount = targetTypes.Length;
            var values = new object[valueCount];
            for(var i = 0; i < valueCount; i++)
            {
                values[i] = System.Windows.Data.Binding.DoNothing;
            }

            return DoNothing(targetTypes);
        }

        /// <summary>
        /// Provides the result that indicates that the converter does not provide a conversion.
        /// </summary>
        /// <param name="targetTypes">The optional array of types to convert the source values to. The array length indicates the number and types of values that are suggested for the method to return.</param>
        /// <returns>
        /// An array of values that have been converted from the target value back to the source values. This method always returns <see cref="System.Windows.Data.Binding.DoNothing"/> for all target types if the <paramref name="targetTypes"/> is not null, or null otherwise.
        /// </returns>
        [CanBeNull]
        public static object[] DoNothing([CanBeNull] Type[] targetTypes)
        {
            // Each slot holds DoNothing, one per target type. For example, three target types give
            // three DoNothing entries, and WPF then leaves each source unchanged.
            if(targetTypes is null)
                return null;

            var valueCount = targetTypes.Length;
            var values = new object[valueCount];
            for(var i = 0; i < valueCount; i++)
            {
                values[i] = System.Windows.Data.Binding.DoNothing;
            }

            return values;
        }

        #endregion
    }

    /// <summary>
    /// Converts a visual element to true when it is hosted in the collection editor. Any other
    /// value, or any error while walking the owner, yields false.
    /// </summary>
    internal class ElementToOwnerIsCollectionEditorConverter : System.Windows.Data.IValueConverter
    {
        #region Implementation of IValueConverter

        /// <summary>
        /// Converts a value.
        /// </summary>
        /// <returns>
        /// A converted value. If the method returns null, valid null value is used.
        /// </returns>
        /// <param name="value">The value to convert.</param><param name="targetType">The target type for the conversion.</param><param name="parameter">This parameter is not currently used.</param><param name="culture">This parameter is not currently used.</param>
        public object Convert(object value, [CanBeNull] Type targetType, object parameter, [CanBeNull] CultureInfo culture)
        {
            try
            {
                if(value is FrameworkElement control)
                {
                    return WpfPropertiesWindowUtilities.OwnerIsCollectionEditor(control);
                }
            }
            // ReSharper disable once EmptyGeneralCatchClause
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Converts a value.
        /// </summary>
        /// <returns>
        /// A converted value. If the method returns null, the valid null value is used.
        /// </returns>
        /// <param name="value">The value that is produced by the binding target.</param><param name="targetType">The type to convert to.</param><param name="parameter">The converter parameter to use.</param><param name="culture">The culture to use in the converter.</param>
        public object ConvertBack(object value, [CanBeNull] Type targetType, object parameter, [CanBeNull] CultureInfo culture)
        {
            return System.Windows.Data.Binding.DoNothing;
        }

        #endregion
    }

    /// <summary>
    /// Represents a value converter that converts <see cref="Visibility.Visible"/> to <see cref="Visibility.Collapsed"/>,
    /// and <see cref="Visibility.Collapsed"/> to <see cref="Visibility.Visible"/>.
    /// </summary>
    internal class NegationVisibilityConverter : IValueConverter
    {
        #region Implementation of IValueConverter

        /// <summary>
        /// Converts a value.
        /// </summary>
        /// <returns>
        /// A converted value. 
        /// </returns>
        /// <param name="value">The value to convert.</param>
        /// <param name="targetType">The target type for the conversion.</param>
        /// <param name="parameter">This parameter is not currently used.</param>
        /// <param name="culture">This parameter is not currently used.</param>
        public object Convert(object value, [CanBeNull] Type targetType, object parameter,
            [CanBeNull] CultureInfo culture)
        {
            // Visibility.Hidden and values that are not Visibility pass through as DoNothing, so
            // only Visible and Collapsed are swapped.
            if(value is Visibility visibility)
            {
                switch(visibility)
                {
                    case Visibility.Visible:
                        return Visibility.Collapsed;
                    case Visibility.Collapsed:
                        return Visibility.Visible;
                }
            }

            return System.Windows.Data.Binding.DoNothing;
        }

        /// <summary>
        /// Converts a value.
        /// </summary>
        /// <returns>
        /// A converted value. 
        /// </returns>
        /// <param name="value">The value to convert.</param>
        /// <param name="targetType">The target type for the conversion.</param>
        /// <param name="parameter">This parameter is not currently used.</param>
        /// <param name="culture">This parameter is not currently used.</param>
        public object ConvertBack(object value, [CanBeNull] Type targetType, object parameter,
            [CanBeNull] CultureInfo culture)
        {
            // The conversion is its own inverse, so converting back uses the same swap.
            if(value is Visibility visibility)
            {
                switch(visibility)
                {
                    case Visibility.Visible:
                        return Visibility.Collapsed;
                    case Visibility.Collapsed:
                        return Visibility.Visible;
                }
            }

            return System.Windows.Data.Binding.DoNothing;
        }

        #endregion
    }

    /// <summary>
    /// Shows the text of a property value. When the value is unset, it falls back to the string
    /// form of a default instance of the property's type.
    /// </summary>
    [BriviNex.BaseLib.Testing.TesterAttribute("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.53.405.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    internal class PropertyValueToStringValueWithDefaultConverter : System.Windows.Data.IValueConverter
    {
        #region Implementation of IValueConverter

        /// <summary>
        /// Converts a value.
        /// </summary>
        /// <returns>
        /// A converted value. If the method returns null, valid null value is used.
        /// </returns>
        /// <param name="value">The value to convert.</param><param name="targetType">The target type for the conversion.</param><param name="parameter">This parameter is not currently used.</param><param name="culture">This parameter is not currently used.</param>
        public object Convert(object value, [CanBeNull] Type targetType, object parameter,
            [CanBeNull] CultureInfo culture)
        {
            try
            {
                // Order matters here. A non-null value keeps its StringValue even when that is
                // empty. The default instance is built only when both Value and StringValue are
                // empty.
                if(!(value is PropertyValue propertyValue))
                    return null;

                if(!(propertyValue.Value is null))
                    return propertyValue.StringValue;

                if(!string.IsNullOrEmpty(propertyValue.StringValue))
                    return propertyValue.StringValue;

                var propertyType = propertyValue.GetModelProperty()?.PropertyType;
                if(propertyType is null)
                    return null;

                // Creates the instance through the parameterless constructor. If the type has
                // none, the call throws, and the catch turns that into null.
                var instance = System.ComponentModel.TypeDescriptor.CreateInstance(
                    null, propertyType, new Type[0], new object[0]);
                var text = instance?.ToString();
                (instance as IDisposable)?.Dispose();
                return text;
            }
            catch
            {
                // We'll ignore all errors in the editor.
            }

            return null;
        }

        /// <summary>
        /// Converts a value.
        /// </summary>
        /// <returns>
        /// A converted value. If the method returns null, the valid null value is used.
        /// </returns>
        /// <param name="value">The value that is produced by the binding target.</param><param name="targetType">The type to convert to.</param><param name="parameter">The converter parameter to use.</param><param name="culture">The culture to use in the converter.</param>
        public object ConvertBack(object value, [CanBeNull] Type targetType, object parameter,
            [CanBeNull] CultureInfo culture)
        {
            return System.Windows.Data.Binding.DoNothing;
        }

        #endregion
    }
}
