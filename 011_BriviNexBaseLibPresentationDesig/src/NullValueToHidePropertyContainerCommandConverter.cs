using System;
using System.Globalization;
using System.Windows.Data;
using Microsoft.Windows.Design.PropertyEditing;
using BriviNex.BaseLib.Presentation.Design.Utilities;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Presentation.Design
{
	/// <summary>
	/// Converter for value <see langword="null"/> to <see cref="WpfPropertiesWindowCommands.HidePropertyContainer"/>,
	/// <see cref="WpfPropertiesWindowCommands.ShowPropertyContainer"/> in opposite case.
	/// </summary>
	/// <seealso cref="System.Windows.Data.IValueConverter" />
	internal class NullValueToHidePropertyContainerCommandConverter : IValueConverter
	{
		/// <summary>Converts a value.</summary>
		/// <param name="value">The value produced by the binding source.</param>
		/// <param name="targetType">The type of the binding target property.</param>
		/// <param name="parameter">The converter parameter to use.</param>
		/// <param name="culture">The culture to use in the converter.</param>
		/// <returns>A converted value. If the method returns null, the valid null value is used.</returns>
		public object Convert(object value, [CanBeNull] Type targetType, object parameter, [CanBeNull] CultureInfo culture)
		{
			// Only null hides the container. Any other value, including an empty string, false or
			// zero, gives the show command.
			return (value == null) ? WpfPropertiesWindowCommands.HidePropertyContainer : WpfPropertiesWindowCommands.ShowPropertyContainer;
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
			// Writing back is not supported, so the source stays unchanged.
			return Binding.DoNothing;
		}
	}
}
