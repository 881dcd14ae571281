using System;
using System.Diagnostics;
using System.Globalization;
using System.Windows.Data;
using Microsoft.Windows.Design.PropertyEditing;
using BriviNex.BaseLib.Presentation.ComponentModel.Internal;
using BriviNex.BaseLib.Presentation.LiveBinding;
using BriviNex.BaseLib.Testing;
using JetBrains.Annotations;
using BindingBag = BriviNex.BaseLib.LiveBinding.BindingBag;

namespace BriviNex.BaseLib.Presentation.Design
{
	/// <summary>
	/// Converter between <see cref="PropertyValue"/> and <see cref="BindingBag"/>
	/// or coupled ToString function.
	/// </summary>
	[Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.53.405.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	internal class PropertyValueToBindingBagToStringConverter : IValueConverter
	{
		/// <summary>Converts a value.</summary>
		/// <param name="value">The value produced by the binding source.</param>
		/// <param name="targetType">The type of the binding target property.</param>
		/// <param name="parameter">The converter parameter to use.</param>
		/// <param name="culture">The culture to use in the converter.</param>
		/// <returns>A converted value. If the method returns null, the valid null value is used.</returns>
		public object Convert(object value, [CanBeNull] Type targetType, object parameter, [CanBeNull] CultureInfo culture)
		{
			try
			{
				var propertyValue = value as PropertyValue;
				var propertyValueValue = propertyValue?.Value;

				// The value may be wrapped in a value source, so it is unwrapped one level before
				// the type tests.
				if (propertyValueValue is IValueSource valueSource)
				{
					propertyValueValue = valueSource.Value;
				}

				var valueValue = value;
				if (value is IValueSource valueValueSource)
				{valueValue = valueValueSource.Value;
				}

				// A binding collection takes priority over a binding bag. The property value's
				// collection is checked before the raw value's.
				if ((propertyValueValue as BindingCollection ?? valueValue as BindingCollection) is { } liveBindings)
				{
					// A target typed as BindingBag gets the object itself, and any other target
					// gets its text form.
					if (targetType == typeof(BindingBag))
					{
						return liveBindings.ToBindingBag();
					}

					return liveBindings.ToString();
				}
				{
					// The overridable lookup comes first, then the unwrapped property value, then
					// the raw value.
					if ((PropertyValueToBindingBag(propertyValue)
						     ?? propertyValueValue as BindingBag
						     ?? valueValue as BindingBag) is { } bindingBag)
					{
						if (targetType == typeof(BindingBag))
						{
							return bindingBag;
						}

						return bindingBag.ToString();
					}
				}
			}
			catch (Exception exception)
			{
				Debug.Fail(exception.Message);
			}

			// Null means no bindings were found or the conversion failed.
			return null;
		}

		/// <summary>Converts a value.</summary>
		/// <param name="value">The value that is produced by the binding target.</param>
		/// <param name="targetType">The type to convert to.</param>
		/// <param name="parameter">The converter parameter to use.</param>
		/// <param name="culture">The culture to use in the converter.</param>
		/// <returns>A converted value. If the method returns null, the valid null value is used.</returns>
		public object? ConvertBack(object value, [CanBeNull] Type targetType, object parameter,
			[CanBeNull] CultureInfo culture)
		{
			return null;
		}

		/// <summary>
		/// Subclasses can override this to get the bag some other way. By default it reads the
		/// value without unwrapping it.
		/// </summary>
		[CanBeNull]
		protected virtual BindingBag? PropertyValueToBindingBag([CanBeNull] PropertyValue? propertyValue)
		{
			return propertyValue?.Value as BindingBag;
		}
	}
}
