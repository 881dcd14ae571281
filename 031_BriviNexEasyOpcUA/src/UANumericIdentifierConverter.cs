/*
 * Extends Int64Converter for numeric identifiers that are edited as part of a UANodeId. An empty
 * string converts to null. When converting to string, a value of 0 becomes empty text if the
 * UANodeId taken from context.Instance is not of the Numeric type. All remaining cases use the
 * base Int64Converter.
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
    /// Converts instances of UANumericIdentifier to and from a string.
    /// </summary>
    [ComVisible(false)]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public class UANumericIdentifierConverter : Int64Converter
    {
        #region 'UANumericIdentifier Type Converter' Public Methods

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

        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [SuppressMessage("Microsoft.Performance", "CA1820:TestForEmptyStringsUsingStringLength")]
        public override object ConvertFrom(ITypeDescriptorContext context, global::System.Globalization.CultureInfo culture, object value)
        {
            var stringValue = value as string;
            // Empty text means no identifier, so null is returned instead of letting
            // Int64Converter parse an empty string.
            if ((stringValue != null) && (stringValue == string.Empty))
                return null;

            return base.ConvertFrom(context, culture, value);
        }

        [SuppressMessage("Microsoft.Performance", "CA1820:TestForEmptyStringsUsingStringLength")]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        public override object ConvertTo([CanBeNull] ITypeDescriptorContext context, [CanBeNull] global::System.Globalization.CultureInfo culture, [CanBeNull] object value, Type destinationType)
        {
            // The as-cast gives null for anything that is not a boxed long, so the HasValue test
            // below also excludes other numeric types.
            var int64Value = value as long?;
            if (destinationType == typeof(string))
            {
                // Without a context, or when the edited instance is not a UANodeId, nodeId stays
                // null and the value is formatted normally.
                var nodeId = (context == null) ? null : context.Instance as UANodeId;
                // Example: a String-type node id has an unused numeric identifier of 0, and this
                // returns "" instead of "0". A Numeric node id with identifier 0 still shows "0".
                if ((nodeId != null) && (nodeId.NodeIdType != UANodeIdType.Numeric) && int64Value.HasValue && (int64Value.Value == 0))
                    return string.Empty;
            }

            return base.ConvertTo(context, culture, value, destinationType);
        }

        #endregion
    }
}
