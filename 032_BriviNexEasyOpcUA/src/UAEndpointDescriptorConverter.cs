namespace BriviNex.EasyOpc.UA
{
	using System.ComponentModel;
	using System.Diagnostics.CodeAnalysis;
	using System.Globalization;
	using System.Runtime.InteropServices;

	using BriviNex.BaseLib;
	using BriviNex.BaseLib.Testing;

	/// <summary>
	/// Provides UA type-specific conversion for UA endpoint descriptors.
	/// </summary>
	[ComVisible(false)]
	[Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, " + AssemblyNames.UnitTestLib)]
	public class UAEndpointDescriptorConverter : ExpandableObjectConverter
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
			// Empty text gives a new default descriptor rather than null, so the edited property
			// always holds an object.
			var valueString = value as string;
			if (valueString != null && valueString == "")
				return new UAEndpointDescriptor();
			// Other input goes to ExpandableObjectConverter, which has no text parsing.
			return base.ConvertFrom(context, culture, value);
		}
	}
}
