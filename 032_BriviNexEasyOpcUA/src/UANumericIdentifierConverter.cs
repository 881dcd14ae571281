/*
 * Converts 64-bit identifier values for a property grid: string is always offered as a target, an
 * empty string converts to null, and a zero value shown for a UANodeId whose identifier type is
 * not Numeric becomes an empty string, while every other case goes to Int64Converter.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Runtime.InteropServices;

using JetBrains.Annotations;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.UA.AddressSpace;

namespace BriviNex.EasyOpc.UA
{
    /// <summary>
    /// The converter is attached to a property whose owning object is reached through
    /// context.Instance when converting.
    /// </summary>
    [ComVisible(false)]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public class UANumericIdentifierConverter : Int64Converter
    {
        #region Overrides of Int64Converter
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        public override bool CanConvertTo([CanBeNull] ITypeDescriptorContext context, Type destinationType)
        {
            if (destinationType == typeof(string))
                return true;
            return base.CanConvertTo(context, destinationType);
        }

        [SuppressMessage("Microsoft.Performance", "CA1820:TestForEmptyStringsUsingStringLength")]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            // An empty string yields null and is never passed to the base numeric parser, so
            // clearing the field gives no value instead of a parse attempt.
            if (value is string s && s == "")
                return null;
            return base.ConvertFrom(context, culture, value);
        }

        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [SuppressMessage("Microsoft.Performance", "CA1820:TestForEmptyStringsUsingStringLength")]
        public override object ConvertTo([CanBeNull] ITypeDescriptorContext context, [CanBeNull] CultureInfo culture,
            [CanBeNull] object value, Type destinationType)
        {
            // Convert to an empty string if this is the Value property and the node ID is not of a numeric type
            if (value is long?)
            {
                if (destinationType == typeof(string))
                {
                    var nodeId = context?.Instance as UANodeId;
                    if (nodeId != null)
                    {
                        // The empty result applies only when all of these hold: a boxed long, a
                        // string target, an owning UANodeId and a non-Numeric identifier type with
                        // value 0; a Numeric node with value 0 still goes to the base and shows as
                        // 0, and a null context skips the check through ?..
                        if ((nodeId.NodeIdType != UANodeIdType.Numeric) && (((long?)value).Value == 0))
                            return "";
                    }
                }
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
        #endregion
    }
}
