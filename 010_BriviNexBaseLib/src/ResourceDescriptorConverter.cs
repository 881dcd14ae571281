/*
 * Public type converter that turns an empty string into a new default ResourceDescriptor and
 * defers every other value to ExpandableObjectConverter, so clearing the property's text in a
 * property grid yields a fresh default instance while the descriptor stays expandable.
 */
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using System.Runtime.InteropServices;
using BriviNex.BaseLib.Testing;


namespace BriviNex.BaseLib
{

/// <summary>
///   Type converter for the <see cref="ResourceDescriptor" /> object.
/// </summary>
[Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[ComVisible(false)]
public class ResourceDescriptorConverter : ExpandableObjectConverter {

	[SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
	[SuppressMessage("Microsoft.Performance", "CA1820:TestForEmptyStringsUsingStringLength")]
	public override object ConvertFrom(
		ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
	{
		string stringValue = value as string;
		// Null, non-empty strings and other values go to the base converter.
		if (stringValue != null && stringValue == "")
			return new ResourceDescriptor();

		return base.ConvertFrom(context, culture, value);
	}
}
}
