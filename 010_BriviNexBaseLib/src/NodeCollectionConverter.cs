/*
 * Shows a NodeCollection as a one-line summary while keeping it expandable: CanConvertTo admits
 * string, and ConvertTo returns the collection's own ToString text, which reports its leaf and
 * branch counts.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using JetBrains.Annotations;
using BriviNex.BaseLib.ObjectSpace;


namespace BriviNex.BaseLib
{

internal class NodeCollectionConverter : ExpandableObjectConverter {

	[SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
	public override bool CanConvertTo([CanBeNull] ITypeDescriptorContext context, System.Type destinationType)
	{
		if (destinationType == typeof(string))
			return true;

		return base.CanConvertTo(context, destinationType);
	}



	[SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
	public override object ConvertTo([CanBeNull] ITypeDescriptorContext context, [CanBeNull] System.Globalization.CultureInfo culture, [CanBeNull] object value, System.Type destinationType)
	{
		NodeCollection nodeCollection = value as NodeCollection;
		// Non-null values of other types are rejected before any conversion, so nodeCollection is
		// usable whenever value is non-null.
		if (((value != null) && (nodeCollection == null)))
		{
			throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture,
				Resource1.NodeCollectionConverter_ConvertTo_NotANodeCollection, value.GetType()), "value");
		}

		if (destinationType == typeof(string))
		{
			// A null collection displays as an empty string rather than reaching the base
			// converter.
			if (value != null)
				return nodeCollection.ToString();
			else
				return string.Empty;
		}

		// Non-string destinations use the base converter.
		return base.ConvertTo(context, culture, value, destinationType);
	}

}
}
