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
/// Converts <see cref="DAItemBinding"/> objects.
/// </summary>
[Obsolete("This class is only made available to assist in migrating older code.")]
internal class DAItemBindingTypeConverter : ExpandableObjectConverter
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
    /// An empty string is converted to a new <see cref="DAItemBinding"/> object.
    /// </remarks>
    [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
    [SuppressMessage("Microsoft.Performance", "CA1820:TestForEmptyStringsUsingStringLength")]
    [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
    public override Object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, Object value)
    {
        String text = value as String;
        if (text != null && text == "")
            return new DAItemBinding();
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
    [SecuritySafeCritical]
    [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
    [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
    public override Object ConvertTo([CanBeNull] ITypeDescriptorContext context, [CanBeNull] CultureInfo culture, [CanBeNull] Object value, Type destinationType)
    {
        // The destination type might not always be the same as what we understand (it can be "shorthand text" as well), but
        // otherwise what we obtain *should* be the same as was passed. Hope the best and handle only what we obtain.
        DAItemBinding daitemBinding = value as DAItemBinding;
        if (value != null  &&  daitemBinding == null)
        {
            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, "The value passed to a type converter is not DAItemPointSubscribeParameters, but a '{0}'.", value.GetType()), "value");
        }

        if (destinationType == typeof(PointBinding))
        {
            if (value == null)
                return null;

            // Prepare the point
            PointBinding pointBinding;
            // The new binding is created in the old binding's container when there is one;
            // otherwise it has no container.
            if (daitemBinding.Container == null)
                pointBinding = new PointBinding();
            else
                pointBinding = new PointBinding(daitemBinding.Container);
            // Both descriptors are cloned so that the new point does not share them with the old
            // binding.
            pointBinding.Point =
                new DAItemPoint(daitemBinding.ServerDescriptor.Clone(), daitemBinding.ItemDescriptor.Clone());

            // Prepare the arguments path (based on item mapping kind)
            String argumentsPath;
            // Each mapping kind becomes the name of a member path. ExceptionMessage becomes
            // "Exception". Unknown kinds get an empty path, meaning no member is selected.
            switch (daitemBinding.MappingKind)
            {
            case DAItemMappingKind.Result:
                argumentsPath = "Result";
                break;
            case DAItemMappingKind.ErrorCode:
                argumentsPath = "ErrorCode";
                break;
            case DAItemMappingKind.ExceptionMessage:
                argumentsPath = "Exception";
                break;
            case DAItemMappingKind.ErrorMessage:
                argumentsPath = "ErrorMessage";
                break;
            case DAItemMappingKind.StatusInfo:
                argumentsPath = "StatusInfo";
                break;
            case DAItemMappingKind.Vtq:
                argumentsPath = "Vtq";
                break;
            case DAItemMappingKind.Value:
                argumentsPath = "Value";
                break;
            case DAItemMappingKind.Timestamp:
                argumentsPath = "Timestamp";
                break;
            case DAItemMappingKind.TimestampLocal:
                argumentsPath = "TimestampLocal";
                break;
            case DAItemMappingKind.Quality:
                argumentsPath = "Quality";
                break;
            default:
                argumentsPath = "";
                break;
            }
            pointBinding.ArgumentsPath = argumentsPath;

            // Special processing for binding group
            DABindingGroup bindingGroup = daitemBinding.BindingGroup;
            // Unlike the property converter, this copies all three auto flags and both event
            // sources. The sources are assigned by reference, without cloning.
            if (bindingGroup != null)
            {
                // Convert the EasyOPC-DA binding group to EasyOPC-LB ProgID live binding group
                pointBinding.BindingGroup = new PointBindingGroup
                {
                    AutoRead = bindingGroup.AutoRead,
                    AutoSubscribe = bindingGroup.AutoSubscribe,
                    AutoWrite = bindingGroup.AutoWrite,
                    ReadEventSource = bindingGroup.ReadEventSource,
                    WriteEventSource = bindingGroup.WriteEventSource,
                };
            }

            // Transfer the rest
            pointBinding.Converter = daitemBinding.Converter;
            pointBinding.ConverterParameter = ObjectUtilities.WeakClone(daitemBinding.ConverterParameter);
            pointBinding.Culture = daitemBinding.Culture;

            // Each flag is translated on its own, so any combination survives. For example,
            // Read|Write becomes PointBindingOperations.Read|Write, and no flags gives None.
            PointBindingOperations bindingOperations = PointBindingOperations.None;
            if ((daitemBinding.MappingOperations & DAItemMappingOperations.Read) != 0)
                bindingOperations |= PointBindingOperations.Read;
            if ((daitemBinding.MappingOperations & DAItemMappingOperations.Subscriptions) != 0)
                bindingOperations |= PointBindingOperations.Subscribe;
            if ((daitemBinding.MappingOperations & DAItemMappingOperations.Write) != 0)
                bindingOperations |= PointBindingOperations.Write;
            pointBinding.BindingOperations = bindingOperations;

            // Cloned so that the old and new bindings never fire the same event source instance.
            pointBinding.ReadEventSource = daitemBinding.ReadEventSource.Clone();

            pointBinding.ReadParameters =
                new DAItemPointReadParameters(daitemBinding.ReadParameters);

            pointBinding.StringFormat = daitemBinding.StringFormat;

            // The subscribe parameters are built from the old group parameters.
            pointBinding.SubscribeParameters = new DAItemPointSubscribeParameters(daitemBinding.GroupParameters);

            // This must be cloned, otherwise we would have two bindings sharing the same target!
            pointBinding.ValueTarget = daitemBinding.ValueTarget.Clone();

            // Cloned for the same reason as the read event source.
            pointBinding.WriteEventSource = daitemBinding.WriteEventSource.Clone();

            // Write parameters always start as new defaults, because the old binding has no write
            // parameters to carry over.
            pointBinding.WriteParameters = new DAItemPointWriteParameters();

            return pointBinding;
        }

        // Base method
        return base.ConvertTo(context, culture, value, destinationType);
    }

}

}
