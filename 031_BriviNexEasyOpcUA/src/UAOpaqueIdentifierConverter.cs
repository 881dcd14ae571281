/*
 * Extends ArrayConverter for the byte-array identifiers of a UANodeId. An empty string converts to
 * null. When converting to string, a zero-length array becomes empty text if the UANodeId taken
 * from context.Instance is not of the Opaque type. Every other case is left to ArrayConverter.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.UA.AddressSpace;

namespace BriviNex.EasyOpc.UA
{
    /// <summary>
    /// Converts instances of UAOpaqueIdentifier to and from a string.
    /// </summary>
    [ComVisible(false)]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public class UAOpaqueIdentifierConverter : ArrayConverter
    {
        #region 'UAOpaqueIdentifier Type Converter' Public Methods

        /// <summary>
        /// String is reported as a target for any context because ConvertTo below may return it
        /// directly before deferring to the base.
        /// </summary>
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        public override bool CanConvertTo([CanBeNull] ITypeDescriptorContext context, Type destinationType)
        {
            if (destinationType == typeof(string))
                return true;

            return base.CanConvertTo(context, destinationType);
        }

        [SuppressMessage("Microsoft.Performance", "CA1820:TestForEmptyStringsUsingStringLength")]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        public override object ConvertFrom(ITypeDescriptorContext context, global::System.Globalization.CultureInfo culture, object value)
        {
            var stringValue = value as string;
            // Empty text means no identifier, so null is returned rather than handing the string
            // to ArrayConverter.
            if ((stringValue != null) && (stringValue == string.Empty))
                return null;

            return base.ConvertFrom(context, culture, value);
        }

        [SuppressMessage("Microsoft.Performance", "CA1820:TestForEmptyStringsUsingStringLength")]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        public override object ConvertTo(ITypeDescriptorContext context, [CanBeNull] global::System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            // The as-cast gives null for anything that is not a byte array, and the null test
            // below then skips the blanking rule.
            var byteArrayValue = value as byte[];
            if (destinationType == typeof(string))
            {
                // Without a context, or when the edited instance is not a UANodeId, nodeId stays
                // null and the base formatting applies.
                var nodeId = (context == null) ? null : context.Instance as UANodeId;
                // Example: a Numeric node id has an unused opaque identifier of zero bytes, and
                // this returns "". An Opaque node id, or any non-empty array, goes to
                // ArrayConverter instead.
                if ((nodeId != null) && (nodeId.NodeIdType != UANodeIdType.Opaque) && (byteArrayValue != null) && (byteArrayValue.Length == 0))
                    return string.Empty;
            }

            return base.ConvertTo(context, culture, value, destinationType);
        }

        #endregion
    }
}
