/*
 * Converts a UANodeId identifier of any kind to string by delegating wholly to
 * UANodeId.GetIdentifierString, so the text format is whatever that method defines. An empty
 * string converts back to null. All other conversions use ExpandableObjectConverter, which lists
 * the identifier's properties.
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
    /// Converts instances of UAIdentifier to and from a string.
    /// </summary>
    [ComVisible(false)]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public class UAIdentifierConverter : ExpandableObjectConverter
    {
        #region 'UAIdentifier Type Converter' Public Methods

        /// <summary>
        /// String is reported as supported for any context because ConvertTo formats it itself for
        /// every value.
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
            // Empty text maps to null, meaning no identifier, and is not passed to the base
            // converter.
            if ((stringValue != null) && (stringValue == string.Empty))
                return null;

            return base.ConvertFrom(context, culture, value);
        }

        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [SuppressMessage("Microsoft.Performance", "CA1820:TestForEmptyStringsUsingStringLength")]
        public override object ConvertTo([CanBeNull] ITypeDescriptorContext context, [CanBeNull] global::System.Globalization.CultureInfo culture, [CanBeNull] object value, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                // The value is passed on without a type check, so every input, whatever its type,
                // is formatted by GetIdentifierString and never reaches the base converter.
                return UANodeId.GetIdentifierString(value);
            }

            return base.ConvertTo(context, culture, value, destinationType);
        }

        #endregion
    }
}
