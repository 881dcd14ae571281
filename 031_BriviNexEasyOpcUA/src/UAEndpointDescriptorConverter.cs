/*
 * Extends ExpandableObjectConverter so that an empty string converts to a new default
 * UAEndpointDescriptor instead of being handed to the base converter. Only ConvertFrom is
 * overridden; conversions to other types are inherited unchanged.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using BriviNex.BaseLib.Testing;

namespace BriviNex.EasyOpc.UA
{
    /// <summary>
    /// Converts instances of UAEndpointDescriptor to and from a string.
    /// </summary>
    [ComVisible(false)]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public class UAEndpointDescriptorConverter : ExpandableObjectConverter
    {
        #region 'UAEndpointDescriptor Type Converter' Public Methods

        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [SuppressMessage("Microsoft.Performance", "CA1820:TestForEmptyStringsUsingStringLength")]
        public override object ConvertFrom(ITypeDescriptorContext context, global::System.Globalization.CultureInfo culture, object value)
        {
            var stringValue = value as string;
            // Only a zero-length string is intercepted here. Null and non-empty strings fall
            // through to the base converter.
            if ((stringValue != null) && (stringValue == string.Empty))
            {
                // Spin-off a default instance
                return new UAEndpointDescriptor();
            }

            return base.ConvertFrom(context, culture, value);
        }

        #endregion
    }
}
