/*
 * Converts VarType values for designers and type descriptors. The text "Empty" converts to a
 * VarType built by the parameterless constructor. Conversion to InstanceDescriptor checks whether
 * InternalValue equals VarEnum.VT_EMPTY and on that basis chooses the parameterless constructor or
 * an int constructor. Everything else goes to ExpandableObjectConverter.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security;
using JetBrains.Annotations;


namespace BriviNex.BaseLib.ComInterop
{

internal class VarTypeConverter : ExpandableObjectConverter
{
    [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
    public override bool CanConvertTo([CanBeNull] ITypeDescriptorContext context, Type destinationType)
    {
        // Reporting InstanceDescriptor support lets ConvertTo below be asked for a constructor
        // description.
        if ( destinationType == typeof(InstanceDescriptor) )
        {
            return true;
        }

        return base.CanConvertTo(context, destinationType);
    }

    [SuppressMessage("Microsoft.Performance", "CA1820:TestForEmptyStringsUsingStringLength")]
    [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
    public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
    {
        string stringValue = value as string;
        // Only the exact, case-sensitive text "Empty" is recognised; "empty", "" or a non-string
        // value falls to the base converter.
        if ( stringValue != null && stringValue == "Empty" )
        {
            return new VarType();
        }

        return base.ConvertFrom(context, culture, value);
    }

    [SecuritySafeCritical]
    [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
    public override object ConvertTo([CanBeNull] ITypeDescriptorContext context, [CanBeNull] CultureInfo culture,
        [CanBeNull] object value, Type destinationType)
    {
        VarType descriptor = value as VarType;
        // A non-null value that is not a VarType throws before the destination is examined,
        // whatever that destination is.
        if ( (value != null) && (descriptor == null) )
        {
            throw new ArgumentException(
                string.Format(CultureInfo.CurrentCulture, Resource1.VarTypeConverter_ConvertTo_NotAVarType,
                    value.GetType()), "value");
        }

        if ( destinationType == typeof(InstanceDescriptor) )
        {
            if ( value == null )
            {
                // A null value yields an empty string instead of a descriptor.
                return string.Empty;
            }

            // InternalValue is compared as an int with the COM VT_EMPTY code, so an empty variant
            // type is rebuilt with no constructor arguments.
            if ( (int) descriptor.InternalValue == (int) VarEnum.VT_EMPTY )
            {
                ConstructorInfo constructorInfo = typeof(VarType).GetConstructor(Type.EmptyTypes);
                return new InstanceDescriptor(constructorInfo, new object[0]);
            }

            // Any other value is described as a call to the int constructor, passing
            // NumericalValue.
            ConstructorInfo constructorInfo2 = typeof(VarType).GetConstructor(new Type[]
            {
                typeof(int)
            });
            return new InstanceDescriptor(constructorInfo2, new object[]
            {
                descriptor.NumericalValue
            });
        }

        return base.ConvertTo(context, culture, value, destinationType);
    }
}

}
