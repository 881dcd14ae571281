/*
 * Converts AEEventType values for designers and property grids: the string "All" becomes a new
 * default instance, and conversion to InstanceDescriptor tells designer code which constructor
 * rebuilds a value. Other conversions fall through to ExpandableObjectConverter, which lets a
 * property grid expand the object's properties.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Reflection;
using System.Security;
using JetBrains.Annotations;
using BriviNex;

namespace BriviNex.EasyOpc.AlarmsAndEvents
{
    internal class AEEventTypeConverter : ExpandableObjectConverter
    {
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        public override bool CanConvertTo(
            [CanBeNull] ITypeDescriptorContext context,
            Type destinationType)
        {
            if (destinationType == typeof(InstanceDescriptor))
            {
                return true;
            }
            return base.CanConvertTo(context, destinationType);
        }

        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        public override object ConvertFrom(
            ITypeDescriptorContext context,
            CultureInfo culture,
            object value)
        {
            string stringValue = value as string;
            // Only an exact, case-sensitive match of DefaultAsString is handled here; any other
            // string, such as "None", goes to the base converter.
            if ((stringValue != null) && (stringValue == AEEventType.DefaultAsString))
            {
                return new AEEventType();
            }
            return base.ConvertFrom(context, culture, value);
        }

        [SecuritySafeCritical]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        public override object ConvertTo(
            [CanBeNull] ITypeDescriptorContext context,
            [CanBeNull] CultureInfo culture,
            [CanBeNull] object value,
            Type destinationType)
        {
            AEEventType eventType = value as AEEventType;
            // A null value passes this check; any non-null value of another type is rejected
            // before the destination type is examined.
            if ((value != null) && (eventType == null))
            {
                throw new ArgumentException(
                    String.Format(CultureInfo.CurrentCulture, Resource1.AEEventTypeConverter_ConvertTo_NotAEEventType, value.GetType()),
                    "value");
            }
            if (destinationType == typeof(InstanceDescriptor))
            {
                // With no object to describe, an empty string is returned instead of an
                // InstanceDescriptor.
                if (value == null)
                {
                    return string.Empty;
                }
                // All is the default, so the parameterless constructor recreates it; any other
                // combination is rebuilt through the long constructor from NumericalValue.
                if (eventType.InternalValue == AEEventTypes.All)
                {
                    ConstructorInfo constructor = typeof(AEEventType).GetConstructor(Type.EmptyTypes);
                    return new InstanceDescriptor(constructor, new object[0]);
                }
                else
                {
                    ConstructorInfo constructor = typeof(AEEventType).GetConstructor(new Type[] { typeof(long) });
                    return new InstanceDescriptor(constructor, new object[] { eventType.NumericalValue });
                }
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
