/*
 * Converts byte-array identifier values for a property grid: string is always offered as a target,
 * an empty string converts to null, and an empty array shown for a UANodeId whose identifier type
 * is not Opaque becomes an empty string, while every other case goes to ArrayConverter.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.InteropServices;

using JetBrains.Annotations;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.UA.AddressSpace;

namespace BriviNex.EasyOpc.UA
{
    /// <summary>
    /// Mirrors UANumericIdentifierConverter for byte arrays, with an empty array in place of a zero
    /// value.
    /// </summary>
    [ComVisible(false)]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public class UAOpaqueIdentifierConverter : ArrayConverter
    {
        #region Overrides of ArrayConverter
        [System.Diagnostics.CodeAnalysis.SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        public override bool CanConvertTo([CanBeNull] ITypeDescriptorContext context, Type destinationType)
        {
            if (destinationType == typeof(string))
                return true;
            return base.CanConvertTo(context, destinationType);
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1820:TestForEmptyStringsUsingStringLength")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            // An empty string yields null rather than being passed to ArrayConverter, so clearing
            // the field gives no array.
            if (value is string s && (s == ""))
                return null;
            return base.ConvertFrom(context, culture, value);
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1820:TestForEmptyStringsUsingStringLength")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        public override object ConvertTo(ITypeDescriptorContext context, [CanBeNull] CultureInfo culture,
            object value, Type destinationType)
        {
            // Convert to an empty string if this is the Value property and the node ID is not of an opaque type
            if (value is byte[] bytes)
            {
                if (destinationType == typeof(string))
                {
                    var nodeId = context?.Instance as UANodeId;
                    if (nodeId != null)
                    {
                        // The empty result applies only when all of these hold: a byte array, a
                        // string target, an owning UANodeId and a non-Opaque identifier type with
                        // a zero-length array; an Opaque node with an empty array, or any
                        // non-empty array, still goes to the base, and a null context skips the
                        // check through ?..
                        if ((nodeId.NodeIdType != UANodeIdType.Opaque) && (bytes.Length == 0))
                            return "";
                    }
                }
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
        #endregion
    }
}
