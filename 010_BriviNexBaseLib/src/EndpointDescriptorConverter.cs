/*
 * Turns an empty string into a new default EndpointDescriptor and defers everything else to
 * ExpandableObjectConverter, so clearing the property's text in a property grid yields a fresh
 * default instance.
 */
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;


namespace BriviNex.BaseLib
{

/// <summary>
///   Type converter for the <see cref="EndpointDescriptor" /> object.
/// </summary>
internal class EndpointDescriptorConverter : ExpandableObjectConverter {

	[SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
	[SuppressMessage("Microsoft.Performance", "CA1820:TestForEmptyStringsUsingStringLength")]
	public override object ConvertFrom(
		ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
	{
		string stringValue = value as string;
		// Null, non-empty strings and other values go to the base converter.
		if (stringValue != null && stringValue == "")
			return new EndpointDescriptor();

		return base.ConvertFrom(context, culture, value);
	}
}
}
