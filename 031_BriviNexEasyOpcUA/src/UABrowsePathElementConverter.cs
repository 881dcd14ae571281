/*
 * Describes a UABrowsePathElement as an InstanceDescriptor so designer serialization can rebuild
 * it from a constructor call, and maps the string "/" back to a default element. ConvertTo chooses
 * among three constructors. The full four-argument constructor is used when the reference type is
 * not implied. The two-argument constructor is used when the reference type is implied and the
 * element is not null, and the parameterless constructor is used otherwise. Other conversions are
 * left to ExpandableObjectConverter.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security;
using JetBrains.Annotations;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.UA.AddressSpace;

namespace BriviNex.EasyOpc.UA
{
    /// <summary>
    /// Converts instances of UABrowsePathElement to and from a string.
    /// </summary>
    [ComVisible(false)]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public class UABrowsePathElementConverter : ExpandableObjectConverter
    {
        #region 'UABrowsePathElement Type Converter' Public Methods

        /// <summary>
        /// InstanceDescriptor is reported as supported for any context because ConvertTo below
        /// produces it directly.
        /// </summary>
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        public override bool CanConvertTo([CanBeNull] ITypeDescriptorContext context, Type destinationType)
        {
            if (destinationType == typeof(global::System.ComponentModel.Design.Serialization.InstanceDescriptor))
                return true;

            return base.CanConvertTo(context, destinationType);
        }

        [SuppressMessage("Microsoft.Performance", "CA1820:TestForEmptyStringsUsingStringLength")]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        public override object ConvertFrom(ITypeDescriptorContext context, global::System.Globalization.CultureInfo culture, object value)
        {
            var stringValue = value as string;
            // The single slash is the only string handled here and yields a default element; every
            // other string, and null, goes to the base converter.
            if ((stringValue != null) && (stringValue == @"/"))
                return new UABrowsePathElement();

            return base.ConvertFrom(context, culture, value);
        }

        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [SecuritySafeCritical]
        public override object ConvertTo([CanBeNull] ITypeDescriptorContext context, [CanBeNull] global::System.Globalization.CultureInfo culture, [CanBeNull] object value, Type destinationType)
        {
            var uaBrowsePathElement = value as UABrowsePathElement;
            // A null value passes, but any other non-UABrowsePathElement value is rejected, with
            // its runtime type in the message.
            if ((value != null) && (uaBrowsePathElement == null))
                throw new ArgumentException(string.Format(global::System.Globalization.CultureInfo.CurrentCulture, Resource1.UABrowsePathElementConverter_ConvertTo_NotAUABrowsePathElement, value.GetType()), "value");

            if (destinationType == typeof(global::System.ComponentModel.Design.Serialization.InstanceDescriptor))
            {
                if (value == null)
                    return String.Empty;

                // When the reference type is explicit, ReferenceTypeId and IncludeSubtypes must be
                // written out as well, so the four-argument constructor is chosen.
                if (!uaBrowsePathElement.ReferenceTypeImplied)
                {
                    var ctor = typeof(UABrowsePathElement).GetConstructor(new[] { typeof(UABrowsePathElementType), typeof(UAQualifiedName), typeof(UANodeId), typeof(bool) });
                    return new global::System.ComponentModel.Design.Serialization.InstanceDescriptor(ctor, new object[] { uaBrowsePathElement.ElementType, uaBrowsePathElement.TargetName, uaBrowsePathElement.ReferenceTypeId, uaBrowsePathElement.IncludeSubtypes });
                }
                else
                {
                    // When the reference type is implied, ElementType and TargetName are enough to
                    // rebuild a non-null element.
                    if (!uaBrowsePathElement.IsNull)
                    {
                        var ctor = typeof(UABrowsePathElement).GetConstructor(new[] { typeof(UABrowsePathElementType), typeof(UAQualifiedName) });
                        return new global::System.ComponentModel.Design.Serialization.InstanceDescriptor(ctor, new object[] { uaBrowsePathElement.ElementType, uaBrowsePathElement.TargetName });
                    }
                    else
                    {
                        // A null element with an implied reference type has nothing to record, so
                        // the parameterless constructor describes it.
                        var ctor = typeof(UABrowsePathElement).GetConstructor(Type.EmptyTypes);
                        return new global::System.ComponentModel.Design.Serialization.InstanceDescriptor(ctor, new object[] { });
                    }
                }
            }

            // Destinations other than InstanceDescriptor use the base converter unchanged.
            return base.ConvertTo(context, culture, value, destinationType);
        }

        #endregion
    }
}
