/*
 * Extends ExpandableObjectConverter for ObjectDescriptor so the exact empty string converts to a
 * new ObjectDescriptor built by its parameterless constructor; any other string or value takes the
 * base conversion path.
 */
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Security;
using JetBrains.Annotations;


namespace BriviNex.BaseLib
{
internal class ObjectDescriptorConverter : ExpandableObjectConverter
{
    [SuppressMessage("Microsoft.Performance", "CA1820:TestForEmptyStringsUsingStringLength")]
    [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
    public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
    {
        string stringValue = value as string;
        if ( stringValue != null && stringValue == "" )
        {
            return new ObjectDescriptor();
        }

        return base.ConvertFrom(context, culture, value);
    }
}

}
