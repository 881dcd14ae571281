/*
 * A public, expandable converter for ResourceDescriptor whose only addition is turning the exact
 * empty string into a new ResourceDescriptor built by its parameterless constructor; other strings
 * and values take the ExpandableObjectConverter path.
 */
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Security;
using JetBrains.Annotations;
using BriviNex.BaseLib.Testing;


namespace BriviNex.BaseLib
{
[ComVisible(false)]
[Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib")]
public class ResourceDescriptorConverter : ExpandableObjectConverter
{
    [SuppressMessage("Microsoft.Performance", "CA1820:TestForEmptyStringsUsingStringLength")]
    [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
    public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
    {
        string stringValue = value as string;
        // A null or non-string value fails the cast and is handed to the base converter unchanged.
        if ( stringValue != null && stringValue == "" )
        {
            return new ResourceDescriptor();
        }

        return base.ConvertFrom(context, culture, value);
    }
}

}
