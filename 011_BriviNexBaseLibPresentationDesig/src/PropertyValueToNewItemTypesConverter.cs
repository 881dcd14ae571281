using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Data;
using Microsoft.Windows.Design.Model;
using Microsoft.Windows.Design.PropertyEditing;
using BriviNex.BaseLib.Presentation.Design.Extensions;
using BriviNex.BaseLib.Presentation.Design.Utilities;
using BriviNex.BaseLib.Testing;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Presentation.Design
{
	/// <summary>
	/// Converter to missing items for the specified property value.
	/// </summary>
	[Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.53.405.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	internal class PropertyValueToNewItemTypesConverter : IValueConverter
	{
		/// <summary>Converts a value.</summary>
		/// <param name="value">The value produced by the binding source.</param>
		/// <param name="targetType">The type of the binding target property.</param>
		/// <param name="parameter">The converter parameter to use.</param>
		/// <param name="culture">The culture to use in the converter.</param>
		/// <returns>A converted value. If the method returns null, the valid null value is used.</returns>
		public object? Convert(object value, [CanBeNull] Type targetType, object? parameter,
			[CanBeNull] CultureInfo culture)
		{
			try
			{
				var propertyValue = value as PropertyValue;
				string? name = propertyValue?.ParentProperty?.Identifier.Name;

				// A missing or empty property name gives null, which leaves the target empty.
				if (String.IsNullOrEmpty(name))
				{
					return null;
				}

				// VS2013: Attributes were moved to property entry from property value.
				AttributeCollection? attributes = WpfVSxxxxDesignUtilities.GetAttributesPropertyValue(propertyValue!.ParentProperty);

				// When attributes are found through this path, the reflection path below is
				// skipped even if they are empty.
				if (attributes != null)
				{
					var asEnumerable = attributes.OfType<NewItemTypesAttribute>();
					var newItemTypes = GetNewItemTypes(asEnumerable);
					if (newItemTypes == null) return null;
					// The array is copied into a List<object> so the target gets an untyped list.
					return (new List<object>(newItemTypes));
				}

				// VS2012
				if (propertyValue.ParentProperty.Identifier.DeclaringType == null) return null;
				PropertyInfo? propertyInfo = propertyValue.ParentProperty.Identifier.DeclaringType.GetProperty(name);

				Type[]? newItemTypes2 = null;
				if (propertyInfo != null)
				{
					// GetCustomAttributes with inherit set to true also finds attributes declared
					// on overridden base properties.
					var customAttributes = propertyInfo.GetCustomAttributes(typeof(NewItemTypesAttribute), true) as NewItemTypesAttribute[];
					newItemTypes2 = GetNewItemTypes(customAttributes);
				}

				if (newItemTypes2 == null) return null;
				return (new List<object>(newItemTypes2));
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
			return null;
		}

		/// <summary>
		/// If no attributes are present this returns null. If the attributes exist but list no
		/// types, it returns an empty array.
		/// </summary>
		[CanBeNull]
		private static Type[]? GetNewItemTypes([CanBeNull] IEnumerable<NewItemTypesAttribute>? attributes)
		{
			bool result = false;
			var list = new List<Type>();

			if (attributes != null)
			{
				foreach (NewItemTypesAttribute attribute in attributes)
				{
					result = true;
					if (attribute.Types != null)
					{
						list.AddRange(attribute.Types);
					}
				}
			}

			// Null means no attribute was present, which differs from attributes that simply
			// declare no types.
			if (!result) return null;
			return list.ToArray();
		}
	}
}
