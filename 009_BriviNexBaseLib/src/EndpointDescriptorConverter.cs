/*
 * Extends ExpandableObjectConverter for EndpointDescriptor so the exact empty string converts to a
 * new EndpointDescriptor built by its parameterless constructor; every other input, including
 * whitespace or null, takes the base conversion path.
 */
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Security;
using JetBrains.Annotations;


namespace BriviNex.BaseLib
{
internal class EndpointDescriptorConverter : ExpandableObjectConverter
{
    [SuppressMessage("Microsoft.Performance", "CA1820:TestForEmptyStringsUsingStringLength")]
    [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
    public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
    {
        string stringValue = value as string;
        if ( stringValue != null && stringValue == "" )
        {
            return new EndpointDescriptor();
        }

        return base.ConvertFrom(context, culture, value);
    }
}

}
