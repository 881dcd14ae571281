/*
 * Sets the Code Contracts preconditions for IDataConverter: Convert and ConvertBack both require a
 * non-null culture, and the ContractClassFor attribute attaches these checks to every
 * implementation of the interface.
 */
namespace BriviNex.BaseLib.Data
{
	using System;
	using System.Diagnostics.Contracts;
	using System.Globalization;

	using BriviNex.BaseLib.Diagnostics.Contracts;

	[ContractClassFor(typeof(IDataConverter))]
	#pragma warning disable 660,661
	abstract class IDataConverterContract : IDataConverter
	{
		public object Convert(object value, object parameter, CultureInfo culture)
		{
			ContractUtils.RequiresNotNull(culture, "culture");

			return default(object);
		}

		public object ConvertBack(object value, object parameter, CultureInfo culture)
		{
			ContractUtils.RequiresNotNull(culture, "culture");

			return default(object);
		}
	}
	#pragma warning restore 660,661
}
