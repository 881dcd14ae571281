/*
 * Lets designers and property grids expand a DAItemPointReadParameters into its properties,
 * rebuild one from an empty string and write it into generated code as a call to its parameterless
 * constructor. Every other conversion is handed to ExpandableObjectConverter.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Reflection;
using System.Security;
using JetBrains.Annotations;

namespace BriviNex.EasyOpc.DataAccess.Connectivity
{
    internal class DAItemPointReadParametersTypeConverter : ExpandableObjectConverter
    {
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        public override bool CanConvertTo([CanBeNull] ITypeDescriptorContext context, Type destinationType)
        {
            // Answering true is what makes code serializers ask ConvertTo for an
            // InstanceDescriptor; without it the value could not be emitted as a constructor call.
            if (destinationType == typeof(InstanceDescriptor))
                return true;
            return base.CanConvertTo(context, destinationType);
        }

        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [SuppressMessage("Microsoft.Performance", "CA1820:TestForEmptyStringsUsingStringLength")]
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            var asString = value as string;
            // Only the exact empty string becomes a new default instance, and null or any other
            // text goes to the base converter.
            if (asString != null && asString == String.Empty)
            {
                return new DAItemPointReadParameters();
            }
            return base.ConvertFrom(context, culture, value);
        }

        [SecuritySafeCritical]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        public override object ConvertTo([CanBeNull] ITypeDescriptorContext context, [CanBeNull] CultureInfo culture, [CanBeNull] object value,
            Type destinationType)
        {
            var parameters = value as DAItemPointReadParameters;
            // The type check comes before the destination check, so a value of the wrong type
            // fails for every target, string included, while null passes.
            if (value != null && parameters == null)
            {
                throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, Resource1.DAItemPointReadParametersTypeConverter_ConvertTo_DAItemPointReadParameters, value.GetType()), "value");
            }

            if (destinationType == typeof(InstanceDescriptor))
            {
                // A null value gives an empty string instead of a descriptor, and ConvertFrom maps
                // that string back to a new default instance.
                if (value == null)
                    return String.Empty;
                ConstructorInfo constructorInfo = typeof(DAItemPointReadParameters).GetConstructor(Type.EmptyTypes);
                // With isComplete false, the descriptor only says to call the public parameterless
                // constructor with no arguments, and the serializer still writes the property
                // values after it.
                return new InstanceDescriptor(constructorInfo, new object[] { }, false);
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
