/*
 * Turns a DAPropertyBinding into an equivalent PointBinding, and turns an empty string into a new
 * DAPropertyBinding. ConvertTo follows the same steps as the item-binding converter, with three
 * differences: the point takes server, node and property descriptors; the Get settings are
 * expressed as Read settings; and no read, subscribe or write parameters are set. Other
 * conversions are handed to ExpandableObjectConverter.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Security;
using JetBrains.Annotations;
using BriviNex.BaseLib.LiveBinding;
using BriviNex.BaseLib.Utilities;
using BriviNex.EasyOpc.DataAccess.Connectivity;
using BriviNex.EasyOpc.DataAccess.LiveMapping;

namespace BriviNex.EasyOpc.DataAccess.LiveBinding
{

/// <summary>
/// Type converter used for DAPropertyPointBinding/DAPropertyPointBindingCollectionEditor.NewItemTypes.
/// </summary>
[Obsolete("This class is only made available to assist in migrating older code.")]
internal class DAPropertyBindingTypeConverter : ExpandableObjectConverter
{
    // ------------------------------------
    // TypeConverter members
    // ------------------------------------

    [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
    public override bool CanConvertTo([CanBeNull] ITypeDescriptorContext context, Type destinationType)
    {
        // Lists PointBinding as a target for any context; other targets keep the base answer.
        if (destinationType == typeof(PointBinding))
            return true;
        return base.CanConvertTo(context, destinationType);
    }

    [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
    [SuppressMessage("Microsoft.Performance", "CA1820:TestForEmptyStringsUsingStringLength")]
    [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
    public override Object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, Object value)
    {
        String valueString = value as String;
        // Only the empty string yields a new default DAPropertyBinding; null and non-empty strings
        // go to the base converter.
        if (valueString != null && valueString == "")
            return new DAPropertyBinding();
        return base.ConvertFrom(context, culture, value);
    }

    [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
    [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
    [SecuritySafeCritical]
    public override Object ConvertTo([CanBeNull] ITypeDescriptorContext context, [CanBeNull] CultureInfo culture, [CanBeNull] Object value, Type destinationType)
    {
        DAPropertyBinding daPropertyBinding = value as DAPropertyBinding;
        // Any non-null value that is not a DAPropertyBinding throws, whatever the destination
        // type; null passes through.
        if (value != null && daPropertyBinding == null)
            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture,
                "The value passed to a type converter is not DAPropertyPointSubscribeParameters, but a '{0}'.", value.GetType()), "value");

        if (destinationType == typeof(PointBinding))
        {
            if (value == null)
                return null;

            // The container-taking constructor is used only when the binding has a container.
            PointBinding instance = daPropertyBinding.Container == null ? new PointBinding() : new PointBinding(daPropertyBinding.Container);
            // The point is built from the Clone results of the server, node and property
            // descriptors.
            instance.Point = new DAPropertyPoint(daPropertyBinding.ServerDescriptor.Clone(), daPropertyBinding.NodeDescriptor.Clone(), daPropertyBinding.PropertyDescriptor.Clone());

            String mappingKindString;
            // Six kinds map to arguments paths of the same name, e.g. StatusInfo gives
            // "StatusInfo"; any other kind leaves the path empty.
            switch (daPropertyBinding.MappingKind)
            {
                case DAPropertyMappingKind.Result:
                    mappingKindString = "Result";
                    break;
                case DAPropertyMappingKind.ErrorCode:
                    mappingKindString = "ErrorCode";
                    break;
                case DAPropertyMappingKind.Exception:
                    mappingKindString = "Exception";
                    break;
                case DAPropertyMappingKind.ErrorMessage:
                    mappingKindString = "ErrorMessage";
                    break;
                case DAPropertyMappingKind.StatusInfo:
                    mappingKindString = "StatusInfo";
                    break;
                case DAPropertyMappingKind.Value:
                    mappingKindString = "Value";
                    break;
                default:
                    mappingKindString = "";
                    break;
            }
            instance.ArgumentsPath = mappingKindString;

            DABindingGroup bindingGroup = daPropertyBinding.BindingGroup;
            if (bindingGroup != null)
            {
                // A binding group is created only when the binding has one. AutoGet drives
                // AutoRead, the Get event source becomes the read event source, and automatic
                // subscribe and write are switched off.
                instance.BindingGroup = new PointBindingGroup()
                {
                    AutoRead = bindingGroup.AutoGet,
                    AutoSubscribe = false,
                    AutoWrite = false,
                    ReadEventSource = bindingGroup.GetEventSource,
                };
            }
            instance.Converter = daPropertyBinding.Converter;
            // ConverterParameter goes through ObjectUtilities.WeakClone, while Converter and
            // Culture are assigned as they are.
            instance.ConverterParameter = ObjectUtilities.WeakClone(daPropertyBinding.ConverterParameter);
            instance.Culture = daPropertyBinding.Culture;

            // Operations are fixed at Read; no setting on the binding is consulted for them.
            instance.BindingOperations = PointBindingOperations.Read;

            // The binding's Get event source becomes the PointBinding's read event source, so that
            // event triggers reads.
            instance.ReadEventSource = daPropertyBinding.GetEventSource.Clone();
            instance.StringFormat = daPropertyBinding.StringFormat;

            instance.ValueTarget = daPropertyBinding.ValueTarget.Clone();

            return instance;
        }
        // Destinations other than PointBinding go to the base converter.
        return base.ConvertTo(context, culture, value, destinationType);
    }
}

}
