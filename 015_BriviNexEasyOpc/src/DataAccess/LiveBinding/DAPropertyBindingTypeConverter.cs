using System;
using Microsoft.Win32;
using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.ComponentModel;
using BriviNex.BaseLib.LiveBinding;
using BriviNex.BaseLib.Utilities;
using BriviNex.EasyOpc.DataAccess.Connectivity;
using BriviNex.EasyOpc.DataAccess.LiveMapping;

using System.ComponentModel;
using System.Globalization;
using System.Security;
using System.Security.Permissions;
using System.Diagnostics.CodeAnalysis;

#pragma warning disable 618

namespace BriviNex.EasyOpc.DataAccess.LiveBinding
{
/// <summary>
/// Converts <see cref="DAPropertyBinding"/> objects.
/// </summary>
[Obsolete("This class is only made available to assist in migrating older code.")]
internal class DAPropertyBindingTypeConverter : ExpandableObjectConverter
{

    /// <summary>
    /// Returns whether this converter can convert the object to the specified type, using the specified context.
    /// </summary>
    /// <param name="context">An <see cref="T:System.ComponentModel.ITypeDescriptorContext" /> that provides a format context. You can use this object to access additional information about the environment.</param>
    /// <param name="destinationType">A <see cref="T:System.Type" /> that indicates the destination type.</param>
    /// <returns>
    /// true if this converter can perform the conversion; otherwise, false.
    /// </returns>
    [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
    public override Boolean CanConvertTo([CanBeNull] ITypeDescriptorContext context, Type destinationType)
    {
        // PointBinding is the only extra target; every other type falls back to
        // ExpandableObjectConverter.
        if (destinationType == typeof(PointBinding))
            return true;
        return base.CanConvertTo(context, destinationType);
    }

    /// <summary>
    /// Converts the given object to the type of this converter.
    /// </summary>
    /// <param name="context">An <see cref="T:System.ComponentModel.ITypeDescriptorContext" /> that provides a format context.</param>
    /// <param name="culture">The <see cref="T:System.Globalization.CultureInfo" /> to use as the current culture. </param>
    /// <param name="value">The object to convert.</param>
    /// <returns>
    /// The converted object.
    /// </returns>
    /// <remarks>
    /// An empty string is converted to a new <see cref="DAPropertyBinding"/> object.
    /// </remarks>
    [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
    [SuppressMessage("Microsoft.Performance", "CA1820:TestForEmptyStringsUsingStringLength")]
    [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
    public override Object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, Object value)
    {
        String text = value as String;
        // Only an exact empty string gives a new binding; whitespace and any other string go to
        // the base converter.
        if (text != null && text == "")
            return new DAPropertyBinding();
        return base.ConvertFrom(context, culture, value);
    }

    /// <summary>
    /// Converts the given value object to the specified type, using the specified context and culture information.
    /// </summary>
    /// <param name="context">An <see cref="T:System.ComponentModel.ITypeDescriptorContext" /> that provides a format context. You can use this object to get additional information about the environment from which this converter is being invoked. This object can also be used to get and modify the underlying container. If <strong>null</strong> is passed, the global culture is assumed.</param>
    /// <param name="culture">The <see cref="T:System.Globalization.CultureInfo" /> to use as the current culture.</param>
    /// <param name="value">The <see cref="T:System.Object" /> to convert. If <strong>null</strong> is passed, a null reference (<strong>Nothing</strong> in Visual Basic) will be returned.</param>
    /// <param name="destinationType">The <see cref="T:System.Type" /> to convert the <paramref name="value" /> parameter to. If <strong>null</strong> is passed, a null reference (<strong>Nothing</strong> in Visual Basic) will be returned.</param>
    /// <returns>
    /// An <see cref="T:System.Object" /> that represents the converted value.
    /// </returns>
    /// <acceptsNull name="context" />
    /// <acceptsNull name="culture" />
    /// <acceptsNull name="value" />
    /// <acceptsNull name="destinationType" />
    /// <exception cref="T:System.ArgumentException">The conversion cannot be performed.</exception>
    [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
    [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
    [SecuritySafeCritical]
    public override Object ConvertTo([CanBeNull] ITypeDescriptorContext context, [CanBeNull] CultureInfo culture, [CanBeNull] Object value, Type destinationType)
    {
        // The destination type might not always be the same as what we understand (it can be "shorthand text" as well), but
        // otherwise what we obtain *should* be the same as was passed. Hope the best and handle only what we obtain.
        DAPropertyBinding dapropertyBinding = value as DAPropertyBinding;
        // A non-null value of any other type is rejected before the destination type is checked,
        // even when the destination is one the base converter could handle.
        if (value != null  &&  dapropertyBinding == null)
        {
            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, "The value passed to a type converter is not DAPropertyPointSubscribeParameters, but a '{0}'.", value.GetType()), "value");
        }

        if (destinationType == typeof(PointBinding))
        {
            if (value == null)
                return null;

            // Prepare the point
            PointBinding pointBinding;
            // The container, when one exists, is carried over to the new binding; otherwise the
            // binding is created without one.
            if (dapropertyBinding.Container == null)
                pointBinding = new PointBinding();
            else
                pointBinding = new PointBinding(dapropertyBinding.Container);
            // The descriptors are cloned so that the new point does not share mutable descriptor
            // objects with the old binding.
            pointBinding.Point =
                new DAPropertyPoint(dapropertyBinding.ServerDescriptor.Clone(), dapropertyBinding.NodeDescriptor.Clone(), dapropertyBinding.PropertyDescriptor.Clone());

            // Prepare the arguments path (based on property mapping kind)
            String argumentsPath;
            // Each mapping kind becomes the name of a member path. ExceptionMessage becomes
            // "Exception", not "ExceptionMessage". Unknown kinds get an empty path.
            switch (dapropertyBinding.MappingKind)
            {
            case DAPropertyMappingKind.Result:
                argumentsPath = "Result";
                break;
            case DAPropertyMappingKind.ErrorCode:
                argumentsPath = "ErrorCode";
                break;
            case DAPropertyMappingKind.ExceptionMessage:
                argumentsPath = "Exception";
                break;
            case DAPropertyMappingKind.ErrorMessage:
                argumentsPath = "ErrorMessage";
                break;
            case DAPropertyMappingKind.StatusInfo:
                argumentsPath = "StatusInfo";
                break;
            case DAPropertyMappingKind.Value:
                argumentsPath = "Value";
                break;
            default:
                argumentsPath = "";
                break;
            }
            pointBinding.ArgumentsPath = argumentsPath;

            // Special processing for binding group
            DABindingGroup bindingGroup = dapropertyBinding.BindingGroup;
            // A property binding only ever performs "Get", so only AutoGet and GetEventSource are
            // carried over, as read settings. Subscribing and writing are switched off.
            if (bindingGroup != null)
            {
                // Convert the EasyOPC-DA binding group to EasyOPC-LB ProgID live binding group
                pointBinding.BindingGroup = new PointBindingGroup
                {
                    AutoRead = bindingGroup.AutoGet,
                    AutoSubscribe = false,
                    AutoWrite = false,
                    ReadEventSource = bindingGroup.GetEventSource,
                };
            }

            // Transfer the rest
            pointBinding.Converter = dapropertyBinding.Converter;
            // The converter parameter is weak-cloned, while Converter and Culture are assigned by
            // reference.
            pointBinding.ConverterParameter = ObjectUtilities.WeakClone(dapropertyBinding.ConverterParameter);
            pointBinding.Culture = dapropertyBinding.Culture;

            // Property bindings are mapped to read-only point bindings whatever they were set to
            // before.
            pointBinding.BindingOperations = PointBindingOperations.Read;

            // The binding-level Get event source becomes the point binding's read source, cloned
            // so that the two bindings do not share one source.
            pointBinding.ReadEventSource = dapropertyBinding.GetEventSource.Clone();

            pointBinding.StringFormat = dapropertyBinding.StringFormat;

            // This must be cloned, otherwise we would have two bindings sharing the same target!
            pointBinding.ValueTarget = dapropertyBinding.ValueTarget.Clone();

            return pointBinding;
        }

        // Base method
        return base.ConvertTo(context, culture, value, destinationType);
    }

}

}
