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
    /// <summary>
    /// Property grid and designer converter for subscribe parameters, mirroring the write and read
    /// converters.
    /// </summary>
    internal class DAItemPointSubscribeParametersTypeConverter : ExpandableObjectConverter
    {
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        public override bool CanConvertTo([CanBeNull] ITypeDescriptorContext context, Type destinationType)
        {
            // Reporting InstanceDescriptor support is what makes the designer call ConvertTo to
            // generate construction code.
            if (destinationType == typeof(InstanceDescriptor))
                return true;
            return base.CanConvertTo(context, destinationType);
        }

        [SuppressMessage("Microsoft.Performance", "CA1820:TestForEmptyStringsUsingStringLength")]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            var asString = value as string;
            // An empty string round-trips to a default instance; null and non-empty strings go to
            // the base converter.
            if (asString != null && asString == String.Empty)
            {
                return new DAItemPointSubscribeParameters();
            }
            return base.ConvertFrom(context, culture, value);
        }

        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [SecuritySafeCritical]
        public override object ConvertTo([CanBeNull] ITypeDescriptorContext context, [CanBeNull] CultureInfo culture, [CanBeNull] object value,
            Type destinationType)
        {
            var parameters = value as DAItemPointSubscribeParameters;
            // Null is allowed through; only an object of another type is rejected, with its type
            // in the message.
            if (value != null && parameters == null)
            {
                throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, Resource1.DAItemPointSubscribeParametersTypeConverter_ConvertTo_DAItemPointSubscribeParameters, value.GetType()), "value");
            }

            if (destinationType == typeof(InstanceDescriptor))
            {
                // A null value yields an empty string, which ConvertFrom turns back into a default
                // instance.
                if (value == null)
                    return String.Empty;
                ConstructorInfo constructorInfo = typeof(DAItemPointSubscribeParameters).GetConstructor(Type.EmptyTypes);
                // Incomplete descriptor (false): the object is built with the parameterless
                // constructor and its properties are serialized separately.
                return new InstanceDescriptor(constructorInfo, new object[] { }, false);
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
