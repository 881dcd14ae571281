/*
 * Lets designers and code serializers turn a BranchFrontEnd into constructor code and create one
 * from an empty string, leaving everything else to ExpandableObjectConverter. CanConvertTo reports
 * InstanceDescriptor support so that serialization asks ConvertTo for a descriptor. ConvertTo then
 * picks the parameterless or string constructor depending on whether Name is set.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Reflection;
using JetBrains.Annotations;


namespace BriviNex.BaseLib
{

internal class BranchFrontEndConverter : ExpandableObjectConverter {

	[SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
	public override bool CanConvertTo([CanBeNull] ITypeDescriptorContext context, System.Type destinationType)
	{
		// Reporting InstanceDescriptor support is what routes code serialization through ConvertTo
		// below; all other targets keep the base expandable behaviour.
		if (destinationType == typeof(InstanceDescriptor))
			return true; // We'll generate constructor code for ourselves

		return base.CanConvertTo(context, destinationType);
	}



	[SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
	[SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
	public override object ConvertFrom(
		ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
	{
		string stringValue = value as string;
		// Only the empty string maps to a new default BranchFrontEnd; null, non-empty text and
		// other values go to the base converter.
		if (stringValue != null && string.IsNullOrEmpty(stringValue))
			return new BranchFrontEnd();

		return base.ConvertFrom(context, culture, value);
	}



	[SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
	[System.Security.SecuritySafeCritical]
	public override object ConvertTo([CanBeNull] ITypeDescriptorContext context, [CanBeNull] System.Globalization.CultureInfo culture, [CanBeNull] object value, System.Type destinationType)
	{
		BranchFrontEnd node = value as BranchFrontEnd;
		// Any non-null value of another type is rejected first, so later code can dereference node
		// whenever value is non-null.
		if (((value != null) && (node == null)))
		{
			throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture,
				Resource1.BranchFrontEndConverter_ConvertTo_NotABranchFrontEnd, value.GetType()), "value");
		}

		if (destinationType == typeof(InstanceDescriptor))
		{
			// A null value yields an empty string instead of a descriptor.
			if (value == null)
				return string.Empty;

			// Emit code for us
			if (string.IsNullOrEmpty(node.Name))
			{
				// An empty or null Name selects the parameterless constructor, e.g. Name "" emits
				// new BranchFrontEnd(); Name "a" emits new BranchFrontEnd("a") through the string
				// overload.
				ConstructorInfo constructorInfo = typeof(BranchFrontEnd).GetConstructor(System.Type.EmptyTypes);
				return new InstanceDescriptor(constructorInfo, new object[] {});
			}
			else
			{
				ConstructorInfo constructorInfo = typeof(BranchFrontEnd).GetConstructor(new System.Type[] {typeof(string)});
				return new InstanceDescriptor(constructorInfo, new object[]{node.Name});
			}
		}

		// Destinations other than InstanceDescriptor fall through to the base converter.
		return base.ConvertTo(context, culture, value, destinationType);
	}

}
}
