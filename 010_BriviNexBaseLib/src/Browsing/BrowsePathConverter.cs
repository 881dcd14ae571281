using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;

namespace BriviNex.BaseLib.Browsing
{
    /// <summary>Converts a <see cref="T:BriviNex.BaseLib.Browsing.BrowsePath"/> to a primitive type and back.</summary>
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [ComVisible(false)]
    public class BrowsePathConverter : ExpandableObjectConverter
    {
        /// <summary>
        /// Returns whether this converter can convert the object to the specified type.
        /// </summary>
        /// <param name="context">An <see cref="T:System.ComponentModel.ITypeDescriptorContext"/>.</param>
        /// <param name="destinationType">
        /// A <see cref="T:System.Type"/> that represents the type you want to convert to.
        /// </param>
        /// <returns><b>true</b> if this converter can convert the object to the specified type.</returns>
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        // PublicNoContract
        public override bool CanConvertTo([CanBeNull] ITypeDescriptorContext context, Type destinationType)
        {
            // An override may not add Code Contracts preconditions, so the null check is made
            // directly here.
            PublicNoContract.RequiresNotNull(destinationType, "destinationType");

            // ReSharper disable ExplicitCallerInfoArgument
            if (destinationType == typeof(InstanceDescriptor))
                return true;
            // Other targets, such as string, are left to ExpandableObjectConverter.
            return base.CanConvertTo(context, destinationType);
            // ReSharper restore ExplicitCallerInfoArgument
        }

        /// <summary>
        /// Converts the specified value to the specified type.
        /// </summary>
        /// <param name="context">An <see cref="T:System.ComponentModel.ITypeDescriptorContext"/>.</param>
        /// <param name="culture">A <see cref="T:System.Globalization.CultureInfo"/>.</param>
        /// <param name="value">An <see cref="T:System.Object"/> representing the value to convert.</param>
        /// <param name="destinationType">A <see cref="T:System.Type"/> that represents the type you want to convert to.</param>
        /// <returns>An <see cref="T:System.Object"/> that represents the converted value.</returns>
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        // PublicNoContract
        [SecuritySafeCritical]
        public override object ConvertTo([CanBeNull] ITypeDescriptorContext context, [CanBeNull] System.Globalization.CultureInfo culture, [CanBeNull] object value, Type destinationType)
        {
            // Same direct check as in CanConvertTo, for the same reason.
            PublicNoContract.RequiresNotNull(destinationType, "destinationType");

            // Null passes through; any other type than BrowsePath is rejected next.
            BrowsePath stronglyTypedValue = value as BrowsePath;
            // This runs before the target type is looked at, so a wrong object throws even for a
            // string conversion.
            if ((value != null) && (stronglyTypedValue == null))
                throw new ArgumentException(Resource1.BrowsePathConverter_ConvertTo_NotABrowsePath,
                    "value");
            // An InstanceDescriptor lets the designer serializer write the path as a constructor
            // call in generated code.
            if (destinationType == typeof(InstanceDescriptor))
            {
                if (value == null)
                    return string.Empty;

                // If empty, there is a simple parameterless constructor
                if (stronglyTypedValue.Length == 0)
                {
                    // An empty path is written as a call to the parameterless constructor, with no
                    // arguments.
                    ConstructorInfo constructorInfo2 = typeof(BrowsePath).GetConstructor(Type.EmptyTypes);
                    return new InstanceDescriptor(constructorInfo2, null);
                }
                // No, I need to pass all the browse names
                else
                {
                    // Otherwise the names are copied into an array and passed to the
                    // IEnumerable<string> constructor; a path of two names gives one argument, a
                    // two-element string array, in the same order.
                    ConstructorInfo constructorInfo1 = typeof(BrowsePath).GetConstructor(new[] { typeof(System.Collections.Generic.IEnumerable<string>) });
                    return new InstanceDescriptor(constructorInfo1,
                        new object[] { stronglyTypedValue.BrowseNames.ToArray() });
                }
            }
            // Every target other than InstanceDescriptor goes to the base converter.
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
} // namespace BriviNex.BaseLib.Browsing
