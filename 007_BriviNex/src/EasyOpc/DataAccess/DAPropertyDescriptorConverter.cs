using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.InteropServices;

namespace BriviNex.EasyOpc.DataAccess
{
    /// <summary>
    /// Converts <see cref="DAPropertyDescriptor"/> instances from strings (property ID in hex, or a qualified name),
    /// via the <see cref="TypeConverter"/> mechanism.
    /// </summary>
    [ComVisible(false)]
    public class DAPropertyDescriptorConverter : ExpandableObjectConverter
    {
        /// <inheritdoc/>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return (sourceType == typeof(string)) || base.CanConvertFrom(context, sourceType);
        }

        /// <inheritdoc/>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            var propertyString = value as string;
            if (propertyString != null)
                return (propertyString.Length == 0) ? new DAPropertyDescriptor() : DAPropertyDescriptor.FromString(propertyString);
            return base.ConvertFrom(context, culture, value);
        }
    } // DAPropertyDescriptorConverter
}
