using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Presentation.Design
{
	/// <summary>
	/// Negation converter between boolean value and negation.
	/// </summary>
	/// <seealso cref="System.Windows.Data.IValueConverter" />
	internal class NegationConverter : IValueConverter
	{
		/// <summary>Converts a value.</summary>
		/// <param name="value">The value produced by the binding source.</param>
		/// <param name="targetType">The type of the binding target property.</param>
		/// <param name="parameter">The converter parameter to use.</param>
		/// <param name="culture">The culture to use in the converter.</param>
		/// <returns>A converted value. If the method returns null, the valid null value is used.</returns>
		public object Convert(object value, [CanBeNull] Type targetType, object parameter, [CanBeNull] CultureInfo culture)
		{
			// The result depends on targetType, so a binding with any other target type gets
			// DoNothing.
			return Negation(value, targetType);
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
			// Negation works the same in both directions, so writing back uses the same rule.
			return Negation(value, targetType);
		}

		[CanBeNull]
		private static object Negation([CanBeNull] object value, [CanBeNull] Type targetType)
		{
			// The binding on IsChecked checkbox needs nullable bool as target value
			if (targetType == typeof(bool?) && value is bool)
			{
				// Because of the 'is bool' check above, valueBool always has a value here.
				var valueBool = value as bool?;
				// ReSharper disable PossibleInvalidOperationException
				return (!valueBool!.Value);
				// ReSharper restore PossibleInvalidOperationException
			}

			// The blocks below only handle the cases the first block has not already returned for.
			if (targetType == typeof(bool?))
			{
				if (value is bool valueBool)
				{
					return !valueBool;
				}
			}

			if (targetType == typeof(bool))
			{
				if (value is bool valueBool)
				{
					return !valueBool;
				}
			}

			// Null, a non-bool value or another target type leave the target unchanged.
			return Binding.DoNothing;
		}
	}
}
