using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Presentation.Design
{
	/// <summary>
	/// Converter from instance to instance type.
	/// </summary>
	/// <seealso cref="System.Windows.Data.IValueConverter" />
	internal class InstanceToTypeConverter : IValueConverter
	{
		/// <summary>Converts a value.</summary>
		/// <param name="value">The value produced by the binding source.</param>
		/// <param name="targetType">The type of the binding target property.</param>
		/// <param name="parameter">The converter parameter to use.</param>
		/// <param name="culture">The culture to use in the converter.</param>
		/// <returns>A converted value. If the method returns null, the valid null value is used.</returns>
		public object Convert(object value, [CanBeNull] Type targetType, object parameter, [CanBeNull] CultureInfo culture)
		{
			// A null value gives null. Otherwise this returns the runtime type, which may be a
			// subclass of the declared type.
			return value?.GetType();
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
			// A type cannot be turned back into an instance, so writing back does nothing.
			return Binding.DoNothing;
		}
	}
}
