/*
 * Lets designers and code serializers turn a VarType into constructor code and parse the text
 * "Empty" back into a default VarType, leaving all else to ExpandableObjectConverter. CanConvertTo
 * reports InstanceDescriptor support so serialization asks ConvertTo for a descriptor. ConvertTo
 * picks the parameterless or int constructor based on InternalValue.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Reflection;
using JetBrains.Annotations;


namespace BriviNex.BaseLib.ComInterop
{

internal class VarTypeConverter : ExpandableObjectConverter {

	[SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
	public override bool CanConvertTo([CanBeNull] ITypeDescriptorContext context, System.Type destinationType)
	{
		// Reporting InstanceDescriptor support is what routes code serialization through ConvertTo
		// below.
		if (destinationType == typeof(InstanceDescriptor))
			return true; // We'll generate constructor code for ourselves

		return base.CanConvertTo(context, destinationType);
	}



	[SuppressMessage("Microsoft.Performance", "CA1820:TestForEmptyStringsUsingStringLength")]
	[SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
	public override object ConvertFrom(
		ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
	{
		string stringValue = value as string;


		// Only the exact, case-sensitive text "Empty" creates a default VarType; an empty string,
		// "empty" or any other value goes to the base converter.
		if (stringValue != null && stringValue == "Empty")
			return new VarType();

		return base.ConvertFrom(context, culture, value);
	}



	[System.Security.SecuritySafeCritical]
	[SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
	public override object ConvertTo([CanBeNull] ITypeDescriptorContext context, [CanBeNull] System.Globalization.CultureInfo culture, [CanBeNull] object value, System.Type destinationType)
	{
		VarType varType = value as VarType;
		// A non-null value of another type is rejected first, so varType is non-null whenever
		// value is.
		if (((value != null) && (varType == null)))
		{
			throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture,
				Resource1.VarTypeConverter_ConvertTo_NotAVarType, value.GetType()), "value");
		}
		if (destinationType == typeof(InstanceDescriptor))
		{
			// A null value yields an empty string instead of a descriptor.
			if (value == null)
				return string.Empty;

			// Emit code for us
			if (varType.InternalValue == 0)
			{
				// A zero InternalValue selects the parameterless constructor; any other value
				// emits the int constructor with NumericalValue as its argument.
				ConstructorInfo constructorInfo = typeof(VarType).GetConstructor(System.Type.EmptyTypes);
				return new InstanceDescriptor(constructorInfo, new object[] {});
			}
			else
			{
				ConstructorInfo constructorInfo = typeof(VarType).GetConstructor(new System.Type[] {typeof(int)});
				return new InstanceDescriptor(constructorInfo, new object[]{varType.NumericalValue});
			}
		}

		return base.ConvertTo(context, culture, value, destinationType);
	}

}
}
