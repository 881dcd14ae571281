using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security;

using JetBrains.Annotations;

using BriviNex.EasyOpc.UA.AddressSpace;

namespace BriviNex.EasyOpc.UA
{
    /// <summary>
    /// Converts <see cref="UAQualifiedName"/> objects to and from various other representation.
    /// </summary>
    [ComVisible(false)]
    [BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public class UAQualifiedNameConverter : ExpandableObjectConverter
    {
        /// <summary>
        /// Returns whether this converter can convert the object to the specified type, using the specified context.
        /// </summary>
        /// <remarks>
        /// Overrides ExpandableObjectConverter.CanConvertTo.
        /// </remarks>
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        public override bool CanConvertTo([CanBeNull]ITypeDescriptorContext context, Type destinationType)
        {
            // InstanceDescriptor is the type the designer's code serializer requests. Returning
            // true here makes it call ConvertTo below, so the value can be saved as a constructor
            // call in generated code.
            if (destinationType == typeof(InstanceDescriptor))
                return true;
            return base.CanConvertTo(context, destinationType);
        }

        /// <summary>
        /// Converts the given value object to the specified type, using the specified context and culture information.
        /// </summary>
        /// <remarks>
        /// Overrides ExpandableObjectConverter.ConvertFrom.
        /// </remarks>
        [SuppressMessage("Microsoft.Performance", "CA1820:TestForEmptyStringsUsingStringLength")]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            // Only the exact empty string is handled here and yields a default-constructed name.
            // Null, non-empty text and every other value go to the base converter.
            if ((value is string) && ((string) value == ""))
            {
                return new UAQualifiedName();
            }
            return base.ConvertFrom(context, culture, value);
        }

        /// <summary>
        /// Converts the given value object to the specified type, using the specified context and culture information.
        /// </summary>
        /// <remarks>
        /// Overrides ExpandableObjectConverter.ConvertTo.
        /// </remarks>
        [SuppressMessage("Microsoft.Performance", "CA1820:TestForEmptyStringsUsingStringLength")]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [SecuritySafeCritical]
        public override object ConvertTo([CanBeNull]ITypeDescriptorContext context,
            [CanBeNull]System.Globalization.CultureInfo culture, [CanBeNull]object value, Type destinationType)
        {
            var uaQualifiedName = value as UAQualifiedName;
            // Null may pass. Any other value that is not a UAQualifiedName is rejected before the
            // destination type is examined, so even the base conversions never see a foreign
            // object.
            if ((value != null) && (uaQualifiedName == null))
            {
                throw new ArgumentException(String.Format(System.Globalization.CultureInfo.CurrentCulture,
                    Resource1.UAQualifiedNameConverter_ConvertTo_NotAUAQualifiedName, value.GetType()), "value");
            }

            if (destinationType == typeof(InstanceDescriptor))
            {
                // For a null value the result is an empty string, not an InstanceDescriptor.
                if (value == null)
                    return String.Empty;

                // new UAQualifiedName(...)
                if (uaQualifiedName.ExpandedText != "")
                {
                    // The arguments go to the (string, string) constructor in the order namespace
                    // URI, then name. Swapping them would silently swap the two in generated code.
                    ConstructorInfo constructorInfo = typeof(UAQualifiedName).GetConstructor(new[] {typeof(string), typeof(string)});
                    return new InstanceDescriptor(constructorInfo, new object[] { uaQualifiedName.NamespaceUriString, uaQualifiedName.Name });
                }
                else
                {
                    // A name whose ExpandedText is empty is emitted as the parameterless
                    // constructor. This matches what ConvertFrom returns for an empty string.
                    ConstructorInfo constructorInfo = typeof(UAQualifiedName).GetConstructor(Type.EmptyTypes);
                    return new InstanceDescriptor(constructorInfo, new object[] { });
                }
            }

            // All other destination types, including string, are handled by
            // ExpandableObjectConverter.
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
