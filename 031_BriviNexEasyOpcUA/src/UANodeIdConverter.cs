/*
 * Lets designer serialization rebuild a UANodeId through an InstanceDescriptor, and turns an empty
 * string into a default UANodeId. ConvertTo first rejects values that are neither null nor a
 * UANodeId. A non-null node id is then described with the (string, object) constructor, fed
 * NamespaceUriString and Identifier, and a null node id with the parameterless constructor. Other
 * conversions go to ExpandableObjectConverter.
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
    /// Converts instances of UANodeId to and from a string.
    /// </summary>
    [ComVisible(false)]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public class UANodeIdConverter : ExpandableObjectConverter
    {
        #region 'UANodeId Type Converter' Public Methods

        /// <summary>
        /// InstanceDescriptor is reported as supported for any context because ConvertTo builds it
        /// directly.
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
            // Only zero-length text creates a default instance. Whitespace and every other string
            // are passed on to the base converter.
            if ((stringValue != null) && (stringValue == @""))
            {
                // Spin-off a default instance
                return new UANodeId();
            }

            return base.ConvertFrom(context, culture, value);
        }

        [SuppressMessage("Microsoft.Performance", "CA1820:TestForEmptyStringsUsingStringLength")]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [SecuritySafeCritical]
        public override object ConvertTo([CanBeNull] ITypeDescriptorContext context, [CanBeNull] global::System.Globalization.CultureInfo culture, [CanBeNull] object value, Type destinationType)
        {
            var uaNodeId = value as UANodeId;
            // A null value passes this check, but any other non-UANodeId value is rejected, with
            // its runtime type in the message.
            if ((value != null) && (uaNodeId == null))
                throw new ArgumentException(string.Format(global::System.Globalization.CultureInfo.CurrentCulture, Resource1.UANodeIdConverter_ConvertTo_NotAUANodeId, value.GetType()), @"value");

            if (destinationType == typeof(global::System.ComponentModel.Design.Serialization.InstanceDescriptor))
            {
                if (value == null)
                    return String.Empty;

                // By this point uaNodeId is a non-null reference, and IsNull chooses between the
                // two constructor forms.
                if (!uaNodeId.IsNull)
                {
                    var ctorWithParameters = typeof(UANodeId).GetConstructor(new[] { typeof(string), typeof(object) });
                    // The namespace is recorded as its URI string and the identifier as an object,
                    // so the constructor receives the identifier's own runtime type.
                    return new global::System.ComponentModel.Design.Serialization.InstanceDescriptor(ctorWithParameters, new[] { uaNodeId.NamespaceUriString, uaNodeId.Identifier });
                }
                else
                {
                    // A null node id has no namespace or identifier to record, so the
                    // parameterless constructor is used, the same one ConvertFrom uses for empty
                    // text.
                    var ctor = typeof(UANodeId).GetConstructor(Type.EmptyTypes);
                    return new global::System.ComponentModel.Design.Serialization.InstanceDescriptor(ctor, new object[] { });
                }
            }

            // Destinations other than InstanceDescriptor are handled by the base converter.
            return base.ConvertTo(context, culture, value, destinationType);
        }

        #endregion
    }
}
