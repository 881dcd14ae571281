using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Reflection;
using System.Security;
using JetBrains.Annotations;

#pragma warning disable 618

namespace BriviNex.EasyOpc.UA.Connectivity
{
    /// <summary>
    /// Browser-friendly type converter for the <see cref="UAAttributePointWriteParameters"/> class.
    /// </summary>
    internal class UAAttributePointWriteParametersTypeConverter : ExpandableObjectConverter
    {
        /// <summary>
        /// Returns whether this converter can convert the object to the specified type, using the specified context.
        /// </summary>
        /// <param name="context">An <see cref="ITypeDescriptorContext" /> that provides a format context.</param>
        /// <param name="destinationType">A <see cref="Type" /> that represents the type you want to convert to.</param>
        /// <returns>
        /// <b>true</b> if this converter can perform the conversion; otherwise, <b>false</b>.
        /// </returns>
        // FxCop does not understand the way that the CA1062 rule is applied.
        // This intentionally overrides part of the .NET method contract.
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        public override bool CanConvertTo([CanBeNull] ITypeDescriptorContext context, Type destinationType)
        {
            // Can convert to instance descriptor.
            if (destinationType == typeof (InstanceDescriptor))
                return true;

            // Every other destination, such as string, is handled by ExpandableObjectConverter.
            return base.CanConvertTo(context, destinationType);
        }

        /// <summary>
        /// Converts the given object to the type of this converter, using the specified context and culture information.
        /// </summary>
        /// <param name="context">An <see cref="ITypeDescriptorContext" /> that provides a format context.</param>
        /// <param name="culture">The <see cref="CultureInfo" /> to use as the current culture.</param>
        /// <param name="value">The <see cref="Object" /> to convert.</param>
        /// <returns>
        /// An <see cref="Object" /> that represents the converted <paramref name="value" />.
        /// </returns>
        /// <exception cref="System.NotSupportedException">
        /// The conversion cannot be performed.
        /// </exception>
        [SuppressMessage("Microsoft.Performance", "CA1820:TestForEmptyStringsUsingStringLength")]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            // Convert from string.
            var strValue = value as string;
            // Only the empty string is accepted here; it yields a fresh default instance.
            if (strValue != null && strValue == "")
                return new UAAttributePointWriteParameters();

            // Non-empty strings and all other values go to the base converter for its default
            // handling.
            return base.ConvertFrom(context, culture, value);
        }

        /// <summary>
        /// Converts the given value object to the specified type, using the specified context and culture information.
        /// </summary>
        /// <param name="context">An <see cref="ITypeDescriptorContext" /> that provides a format context.</param>
        /// <param name="culture">A <see cref="CultureInfo" />. If <b>null</b> is passed, the current culture is assumed.</param>
        /// <param name="value">The <see cref="Object" /> to convert.</param>
        /// <param name="destinationType">The <see cref="Type" /> to convert the <paramref name="value" /> parameter to.</param>
        /// <returns>
        /// An <see cref="Object" /> that represents the converted <paramref name="value" />.
        /// </returns>
        /// <exception cref="ArgumentException"><paramref name="value" /> is not of a supported type.</exception>
        /// <exception cref="NotSupportedException">The conversion cannot be performed.</exception>
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [SecuritySafeCritical]
        public override object ConvertTo([CanBeNull] ITypeDescriptorContext context, [CanBeNull] CultureInfo culture, [CanBeNull] object value, Type destinationType)
        {
            // Convert from "not our" data.
            var parameters = value as UAAttributePointWriteParameters;
            // This runs before any destination check. A non-null value of another type is rejected
            // for every destination, while null passes on.
            if (value != null && parameters == null)
            {
                // The message names the actual type and uses the current culture because it is
                // meant for display.
                throw new ArgumentException(
                    String.Format(CultureInfo.CurrentCulture,
                        Resource1.UAAttributePointWriteParametersTypeConverter_ConvertTo_UAAttributePointWriteParameters, value.GetType()), nameof(value));
            }

            // Convert to instance descriptor.
            if (destinationType == typeof (InstanceDescriptor))
            {
                // Using reflection here assures that we'll get the proper constructor after refactoring.
                if (value == null) return string.Empty;
                // ReSharper disable once AssignNullToNotNullAttribute
                ConstructorInfo constructorInfo = typeof (UAAttributePointWriteParameters).GetConstructor(Type.EmptyTypes);
                // Records only the public parameterless constructor with no arguments. With
                // isComplete false, the serializer also emits the property values separately.
                // GetConstructor returns null if that constructor stops being public and
                // parameterless.
                return new InstanceDescriptor(constructorInfo, new object[0], false);
            }

            // FxCop does not know the finality of comparison above.
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
