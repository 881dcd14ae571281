/*
 * Lets designers and type descriptors convert BranchFrontEnd instances to and from other forms. An
 * empty string converts to a new BranchFrontEnd. Conversion to InstanceDescriptor names the
 * constructor that rebuilds an instance, and whether Name is set decides between the parameterless
 * one and the string one. All other conversions fall to ExpandableObjectConverter.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Reflection;
using System.Security;
using JetBrains.Annotations;


namespace BriviNex.BaseLib
{

internal class BranchFrontEndConverter : ExpandableObjectConverter
{
    [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
    public override bool CanConvertTo([CanBeNull] ITypeDescriptorContext context, Type destinationType)
    {
        // Reporting InstanceDescriptor support is what allows ConvertTo below to be asked for a
        // constructor description; other destinations keep the base rules.
        if ( destinationType == typeof(InstanceDescriptor) )
        {
            return true;
        }

        return base.CanConvertTo(context, destinationType);
    }

    [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
    [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
    public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
    {
        string stringValue = value as string;
        // Only the exact empty string is handled here; other text, null or a non-string value goes
        // to the base converter.
        if ( stringValue != null && stringValue == "" )
        {
            return new BranchFrontEnd();
        }

        return base.ConvertFrom(context, culture, value);
    }

    [SecuritySafeCritical]
    [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
    public override object ConvertTo([CanBeNull] ITypeDescriptorContext context, [CanBeNull] CultureInfo culture,
        [CanBeNull] object value, Type destinationType)
    {
        BranchFrontEnd descriptor = value as BranchFrontEnd;
        // The type check runs before the destination is examined, so a non-BranchFrontEnd value
        // throws for every destination, while null passes on.
        if ( (value != null) && (descriptor == null) )
        {
            throw new ArgumentException(
                string.Format(CultureInfo.CurrentCulture, Resource1.BranchFrontEndConverter_ConvertTo_NotABranchFrontEnd,
                    value.GetType()), "value");
        }

        if ( destinationType == typeof(InstanceDescriptor) )
        {
            if ( value == null )
            {
                // A null value yields an empty string instead of a descriptor.
                return string.Empty;
            }

            // Null and empty names both map to the parameterless constructor, so the instance is
            // rebuilt as new BranchFrontEnd().
            if ( string.IsNullOrEmpty(descriptor.Name) )
            {
                ConstructorInfo constructorInfo = typeof(BranchFrontEnd).GetConstructor(Type.EmptyTypes);
                return new InstanceDescriptor(constructorInfo, new object[0]);
            }

            // A name such as "Main" gives a descriptor equivalent to new BranchFrontEnd("Main").
            ConstructorInfo constructorInfo2 = typeof(BranchFrontEnd).GetConstructor(new Type[]
            {
                typeof(string)
            });
            return new InstanceDescriptor(constructorInfo2, new object[]
            {
                descriptor.Name
            });
        }

        return base.ConvertTo(context, culture, value, destinationType);
    }
}

}
