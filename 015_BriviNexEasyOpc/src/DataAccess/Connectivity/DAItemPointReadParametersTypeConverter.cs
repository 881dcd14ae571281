#define CODE_ANALYSIS
// ReSharper disable once RedundantUsingDirective
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Reflection;
using System.Security;

using JetBrains.Annotations;


using BriviNex.BaseLib.ComponentModel;
using BriviNex.BaseLib.Collections;
using BriviNex.BaseLib.Connectivity;


namespace BriviNex.EasyOpc.DataAccess.Connectivity
{
    /// <summary>
    /// Type converter for the DAItemPointReadParameters class.
    /// </summary>
    internal class DAItemPointReadParametersTypeConverter : ExpandableObjectConverter
    {
        /// <summary>
        /// Returns whether the converter can convert an object of the given type to the type of
        /// this class.
        /// </summary>
        /// <param name="context">
        /// An <see cref="ITypeDescriptorContext"/> that provides a format context.
        /// </param>
        /// <param name="destinationType">
        /// A <see cref="Type"/> that represents the type you want to convert to.
        /// </param>
        /// <returns>
        /// true if this converter can perform the conversion; otherwise, false.
        /// </returns>
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        public override bool CanConvertTo([CanBeNull] ITypeDescriptorContext context, Type destinationType)
        {
            // The designer asks for an InstanceDescriptor when it generates code for a property of
            // this type; answering true here makes it call ConvertTo for that type instead of
            // skipping the property.
            if (destinationType == typeof(InstanceDescriptor))
                return true;

            return base.CanConvertTo(context, destinationType);
        }

        /// <summary>
        /// Converts the given value object to the specified destination type.
        /// </summary>
        /// <param name="context">
        /// An <see cref="ITypeDescriptorContext"/> that provides a format context.
        /// </param>
        /// <param name="culture">
        /// The <see cref="CultureInfo"/> to use as the current culture.
        /// </param>
        /// <param name="value">
        /// The <see cref="Object"/> to convert.
        /// </param>
        /// <param name="destinationType">
        /// A <see cref="Type"/> that represents the type you want to convert to.
        /// </param>
        /// <returns>
        /// The converted value.
        /// </returns>
        /// <exception cref="NotSupportedException">
        /// This converter cannot convert to <paramref name="destinationType"/>.
        /// </exception>
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [SecuritySafeCritical]
        public override object ConvertTo([CanBeNull] ITypeDescriptorContext context, [CanBeNull] CultureInfo culture,
            [CanBeNull] object value, Type destinationType)
        {
            // Any value other than null or a DAItemPointReadParameters is rejected before the
            // destination type is looked at, so even a plain string conversion of a foreign object
            // throws ArgumentException.
            if (value != null && (value as DAItemPointReadParameters) == null)
                throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,
                    Resource1.DAItemPointReadParametersTypeConverter_ConvertTo_DAItemPointReadParameters,
                    value.GetType()), "value");

            if (destinationType == typeof(InstanceDescriptor))
            {
                // A null value yields an empty string rather than a descriptor; ConvertFrom maps
                // that same empty string back to a new default instance.
                if (value == null)
                    return string.Empty;
                // The descriptor always names the parameterless constructor with no arguments, so
                // generated code recreates a default instance; property values are not carried by
                // this descriptor.
                ConstructorInfo constructorInfo = typeof(DAItemPointReadParameters).GetConstructor(Type.EmptyTypes);
                // Passing false marks the descriptor as incomplete, so the designer still emits
                // assignments for the object's individual properties after the constructor call.
                return new InstanceDescriptor(constructorInfo, new object[0], false);
            }

            return base.ConvertTo(context, culture, value, destinationType);
        }

        /// <summary>
        /// Converts the given object to this converter's type.
        /// </summary>
        /// <param name="context">
        /// An <see cref="ITypeDescriptorContext"/> that provides a format context.
        /// </param>
        /// <param name="culture">
        /// The <see cref="CultureInfo"/> to use as the current culture.
        /// </param>
        /// <param name="value">
        /// The <see cref="Object"/> to convert.
        /// </param>
        /// <returns>
        /// The converted value.
        /// </returns>
        /// <exception cref="NotSupportedException">
        /// This converter cannot convert from the value's type to this converter's type.
        /// </exception>
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [SuppressMessage("Microsoft.Performance", "CA1820:TestForEmptyStringsUsingStringLength")]
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            // Only the exact empty string is handled here; any other string, including whitespace,
            // goes to the base converter.
            if (value is string && ((string)value) == "")
                return new DAItemPointReadParameters();

            return base.ConvertFrom(context, culture, value);
        }
    }
}
