/*
 * Extends GuidConverter for Guid identifiers that are edited as part of a UANodeId. An empty
 * string converts to null. When converting to string, a Guid.Empty value becomes empty text if the
 * UANodeId taken from context.Instance is not of the Guid type. In every other case the base
 * GuidConverter does the work.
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
    /// Converts instances of UAGuidIdentifier to and from a string.
    /// </summary>
    [ComVisible(false)]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public class UAGuidIdentifierConverter : GuidConverter
    {
        #region 'UAGuidIdentifier Type Converter' Public Methods

        /// <summary>
        /// String is reported as a target for any context because ConvertTo below may produce it
        /// itself before deferring to the base.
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
            // Empty text means no identifier, so null is returned rather than passing the empty
            // string to GuidConverter.
            if ((stringValue != null) && (stringValue == string.Empty))
                return null;

            return base.ConvertFrom(context, culture, value);
        }

        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [SuppressMessage("Microsoft.Performance", "CA1820:TestForEmptyStringsUsingStringLength")]
        public override object ConvertTo([CanBeNull] ITypeDescriptorContext context, [CanBeNull] global::System.Globalization.CultureInfo culture, [CanBeNull] object value, Type destinationType)
        {
            // The as-cast gives null for anything that is not a Guid, so the HasValue test below
            // also excludes other value types.
            var guidValue = value as Guid?;
            if (destinationType == typeof(string))
            {
                // Without a context, or when the edited instance is not a UANodeId, nodeId stays
                // null and the blanking rule below cannot apply.
                var nodeId = (context == null) ? null : context.Instance as UANodeId;
                // Example: a Numeric node id carries an unused Guid identifier equal to
                // Guid.Empty, and this returns "" instead of the all-zero Guid text. A Guid-type
                // node id still shows Guid.Empty in full.
                if ((nodeId != null) && (nodeId.NodeIdType != UANodeIdType.Guid) && guidValue.HasValue && (guidValue.Value == Guid.Empty))
                    return string.Empty;
            }

            return base.ConvertTo(context, culture, value, destinationType);
        }

        #endregion
    }
}
