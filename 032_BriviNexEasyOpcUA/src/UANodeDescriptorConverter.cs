namespace BriviNex.EasyOpc.UA
{
	using System.ComponentModel;
	using System.Diagnostics.CodeAnalysis;
	using System.Globalization;
	using System.Runtime.InteropServices;

	using BriviNex.BaseLib;
	using BriviNex.BaseLib.Testing;
	using BriviNex.EasyOpc.UA.AddressSpace;

	/// <summary>
	/// Provides UA type-specific conversion for UA node descriptors.
	/// </summary>
	[ComVisible(false)]
	[Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, " + AssemblyNames.UnitTestLib)]
	public class UANodeDescriptorConverter : ExpandableObjectConverter
	{
		/// <summary>
		/// Converts a value object to the specified type, using the specified context and culture information.
		/// </summary>
		/// <param name="context">
		/// An object that provides a format context.
		/// </param>
		/// <param name="culture">
		/// An object containing culture-specific information, such as the calendar used and default string format.
		/// </param>
		/// <param name="value">
		/// The object being converted.
		/// </param>
		/// <returns>
		/// An other object if successful.
		/// </returns>
		[SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
		[SuppressMessage("Microsoft.Performance", "CA1820:TestForEmptyStringsUsingStringLength")]
		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture,
			object value)
		{
			// Empty text yields a default UANodeDescriptor instead of null, so editing never
			// clears the property to null.
			var valueString = value as string;
			if (valueString != null && valueString == "")
				return new UANodeDescriptor();
			// Non-empty text and other types are left to the base converter.
			return base.ConvertFrom(context, culture, value);
		}
	}
}
