using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using Microsoft.Windows.Design.Model;
using Microsoft.Windows.Design.PropertyEditing;
using BriviNex.BaseLib.Presentation.ComponentModel;
using BriviNex.BaseLib.Presentation.ComponentModel.Internal.Utilities;
using BriviNex.BaseLib.Presentation.Design.ComponentModel;
using BriviNex.BaseLib.Presentation.Design.Extensions;
using BriviNex.BaseLib.Presentation.Design.Utilities;
using BriviNex.BaseLib.Testing;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Presentation.Design
{
	/// <summary>
	/// Converter to extended property values for the specified property value.
	/// </summary>
	[Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.53.405.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	public class PropertyValueToExtendedPropertyValueConverter : IValueConverter
	{
		/// <summary>Converts a value.</summary>
		/// <param name="value">The value produced by the binding source.</param>
		/// <param name="targetType">The type of the binding target property.</param>
		/// <param name="parameter">The converter parameter to use.</param>
		/// <param name="culture">The culture to use in the converter.</param>
		/// <returns>A converted value. If the method returns null, the valid null value is used.</returns>
		public object? Convert(object value, [CanBeNull] Type targetType, object parameter,
			[CanBeNull] CultureInfo culture)
		{
			try
			{
				var propertyValue = value as PropertyValue;
				if (propertyValue == null) return null;
				ModelItem modelItem;
				// A component instance is used directly. Otherwise the nearest parent UIElement's
				// model item is used.
				if (WpfDesignUtilities.FindInstance(propertyValue, out var modelItem2) is IComponent)
				{
					modelItem = modelItem2;
				}
				else
				{
					propertyValue.GetParentObject<UIElement>(false, out modelItem, out _, out _);
				}

				if (modelItem == null) return null;
				// Extensions are sorted by display name, so the list keeps a fixed order. Entries
				// that are not SetExtendedProperty sort by a null key.
				IOrderedEnumerable<ComponentExtension> orderedEnumerable =
					from extendedProperty in ComponentModelDesignInstances.Current.GetExtendedProperties(modelItem)
					orderby (extendedProperty as SetExtendedProperty)?.PropertyDescriptor?.DisplayName
					select extendedProperty;

				var observableCollection = new ObservableCollection<PropertyValue>();
				// ReSharper disable once LoopCanBePartlyConvertedToQuery // For breakpoint.
				foreach (ComponentExtension sourceExtension in orderedEnumerable)
				{
					if (sourceExtension is not SetExtendedProperty sourceExtendedProperty)
					{
						continue;
					}

					if (sourceExtendedProperty.PropertyDescriptor is null)
					{
						continue;
					}

					var provider = sourceExtendedProperty.Provider;

					// Extensions whose provider has no name are left out.
					if (string.IsNullOrEmpty(PresentationComponentModelUtilities.GetObjectName(provider)))
					{
						continue;
					}

					var entry = new ExtendedModelProperty(modelItem, sourceExtendedProperty.PropertyDescriptor);

					// A null owner means the property has no value owner, and it is left out of
					// the list.
					ModelItem valueOwnerModelItem = entry.SetInitialValue(sourceExtendedProperty);
					if (valueOwnerModelItem != null)
					{
						var entry2 =
							new ExtendedModelProperty(valueOwnerModelItem, sourceExtendedProperty.PropertyDescriptor);
						// A second entry is built on the value owner, so that editing the list
						// writes to where the value lives.
						entry2.SetInitialValue(sourceExtendedProperty.Value);

						var propertyValue2 = new ExtendedPropertyValue(new ExtendedPropertyEntry(entry2));
						observableCollection.Add(propertyValue2);
					}
				}

				return observableCollection;
			}
			catch (Exception exception)
			{
				Debug.Fail(exception.Message);
			}

			return null;
		}

		/// <summary>Converts a value.</summary>
		/// <param name="value">The value that is produced by the binding target.</param>
		/// <param name="targetType">The type to convert to.</param>
		/// <param name="parameter">The converter parameter to use.</param>
		/// <param name="culture">The culture to use in the converter.</param>
		/// <returns>A converted value. If the method returns null, the valid null value is used.</returns>
		public object ConvertBack(object value, [CanBeNull] Type targetType, object parameter,
			[CanBeNull] CultureInfo culture)
		{
			return Binding.DoNothing;
		}
	}
}
