// Moved from 016's DataAccess/Connectivity/DAItemPointWriteArguments.cs (that file is not built: 015's
// DAItemPointWriteArguments.cs is; this class stood only in 016's copy).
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
    /// Lets the designer expand write parameters in the property grid and write them out as code
    /// through a parameterless constructor.
    /// </summary>
    internal class DAItemPointWriteParametersTypeConverter : ExpandableObjectConverter
    {
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        public override bool CanConvertTo([CanBeNull] ITypeDescriptorContext context, Type destinationType)
        {
            // Claiming InstanceDescriptor support is what lets the designer ask ConvertTo for
            // construction code.
            if (destinationType == typeof(InstanceDescriptor))
                return true;
            return base.CanConvertTo(context, destinationType);
        }

        [SuppressMessage("Microsoft.Performance", "CA1820:TestForEmptyStringsUsingStringLength")]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            var asString = value as string;
            // An empty string becomes a fresh default instance rather than an error; other strings
            // and null go to the base converter.
            if (asString != null && asString == String.Empty)
            {
                return new DAItemPointWriteParameters();
            }
            return base.ConvertFrom(context, culture, value);
        }

        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [SecuritySafeCritical]
        public override object ConvertTo([CanBeNull] ITypeDescriptorContext context, [CanBeNull] CultureInfo culture, [CanBeNull] object value,
            Type destinationType)
        {
            var parameters = value as DAItemPointWriteParameters;
            // Null passes this check on purpose; any other non-parameters object throws
            // ArgumentException naming its actual type.
            if (value != null && parameters == null)
            {
                throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, Resource1.DAItemPointWriteParametersTypeConverter_ConvertTo_DAItemPointWriteParameters, value.GetType()), "value");
            }

            if (destinationType == typeof(InstanceDescriptor))
            {
                // With no instance to describe, an empty string is returned in place of a
                // descriptor, matching what ConvertFrom turns back into defaults.
                if (value == null)
                    return String.Empty;
                ConstructorInfo constructorInfo = typeof(DAItemPointWriteParameters).GetConstructor(Type.EmptyTypes);
                // The descriptor records only the parameterless constructor with no arguments;
                // false marks it incomplete so the designer also writes the individual properties.
                return new InstanceDescriptor(constructorInfo, new object[] { }, false);
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
