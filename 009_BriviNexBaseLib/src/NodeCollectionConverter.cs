/*
 * Lets property grids show a NodeCollection as a one-line summary by converting it to string
 * through NodeCollection.ToString; other destinations use ExpandableObjectConverter, which keeps
 * the collection expandable.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Security;
using JetBrains.Annotations;
using BriviNex.BaseLib.ObjectSpace;


namespace BriviNex.BaseLib
{
internal class NodeCollectionConverter : ExpandableObjectConverter
{
    [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
    public override bool CanConvertTo([CanBeNull] ITypeDescriptorContext context, Type destinationType)
    {
        // Reporting string support lets ConvertTo below produce the summary text.
        if ( destinationType == typeof(string) )
        {
            return true;
        }

        return base.CanConvertTo(context, destinationType);
    }

    [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
    public override object ConvertTo([CanBeNull] ITypeDescriptorContext context, [CanBeNull] CultureInfo culture,
        [CanBeNull] object value, Type destinationType)
    {
        NodeCollection nodeCollection = value as NodeCollection;
        // Any non-null value that is not a NodeCollection throws, whatever the destination.
        if ( (value != null) && (nodeCollection == null) )
        {
            throw new ArgumentException(
                string.Format(CultureInfo.CurrentCulture, Resource1.NodeCollectionConverter_ConvertTo_NotANodeCollection,
                    value.GetType()), "value");
        }
        if ( destinationType == typeof(string) )
        {
            // A collection holding three leaves and one branch shows as "(3 leaves, 1 branches)";
            // null shows as an empty string.
            return value != null ? nodeCollection.ToString() : string.Empty;
        }

        return base.ConvertTo(context, culture, value, destinationType);
    }
}

}
