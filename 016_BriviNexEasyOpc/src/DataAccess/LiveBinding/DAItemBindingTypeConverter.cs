/*
 * Turns a DAItemBinding into an equivalent PointBinding for type-descriptor based conversion, and
 * turns an empty string into a new DAItemBinding. CanConvertTo lists PointBinding as a target.
 * ConvertTo builds the PointBinding by carrying over the point, mapping kind, binding group
 * settings, converter settings, operation flags, event sources and parameters. Every other
 * conversion is handed to ExpandableObjectConverter.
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
/// Type converter used for DAItemBinding/DAItemBindingCollectionEditor.NewItemTypes.
/// </summary>
[Obsolete("This class is only made available to assist in migrating older code.")]
internal class DAItemBindingTypeConverter : ExpandableObjectConverter
{
    // ------------------------------------
    // TypeConverter members
    // ------------------------------------

    [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
    public override bool CanConvertTo([CanBeNull] ITypeDescriptorContext context, Type destinationType)
    {
        // PointBinding is accepted for any context, including a null one; other targets keep the
        // base answer.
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
        // Only the empty string yields a new default DAItemBinding; null fails the string cast,
        // and both null and non-empty strings go to the base converter.
        if (valueString != null && valueString == "")
            return new DAItemBinding();
        return base.ConvertFrom(context, culture, value);
    }

    [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
    [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
    [SecuritySafeCritical]
    public override Object ConvertTo([CanBeNull] ITypeDescriptorContext context, [CanBeNull] CultureInfo culture, [CanBeNull] Object value, Type destinationType)
    {
        DAItemBinding daItemBinding = value as DAItemBinding;
        // The type check runs before the destination test, so a non-null value of another type
        // throws for every destination, while null passes through.
        if (value != null && daItemBinding == null)
            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture,
                "The value passed to a type converter is not DAItemPointSubscribeParameters, but a '{0}'.", value.GetType()), "value");

        if (destinationType == typeof(PointBinding))
        {
            // A null value converts to a null PointBinding.
            if (value == null)
                return null;

            // When the binding has a container, it goes to the new PointBinding's constructor;
            // otherwise the parameterless constructor is used.
            PointBinding instance = daItemBinding.Container == null ? new PointBinding() : new PointBinding(daItemBinding.Container);
            // The point is built from the Clone results of the server and item descriptors rather
            // than from the binding's own instances.
            instance.Point = new DAItemPoint(daItemBinding.ServerDescriptor.Clone(), daItemBinding.ItemDescriptor.Clone());

            String mappingKindString;
            // Each listed DAItemMappingKind becomes an arguments path of the same name, e.g. Vtq
            // gives "Vtq" and TimestampLocal gives "TimestampLocal".
            switch (daItemBinding.MappingKind)
            {
                case DAItemMappingKind.Result:
                    mappingKindString = "Result";
                    break;
                case DAItemMappingKind.ErrorCode:
                    mappingKindString = "ErrorCode";
                    break;
                case DAItemMappingKind.Exception:
                    mappingKindString = "Exception";
                    break;
                case DAItemMappingKind.ErrorMessage:
                    mappingKindString = "ErrorMessage";
                    break;
                case DAItemMappingKind.StatusInfo:
                    mappingKindString = "StatusInfo";
                    break;
                case DAItemMappingKind.Vtq:
                    mappingKindString = "Vtq";
                    break;
                case DAItemMappingKind.Value:
                    mappingKindString = "Value";
                    break;
                case DAItemMappingKind.Timestamp:
                    mappingKindString = "Timestamp";
                    break;
                case DAItemMappingKind.TimestampLocal:
                    mappingKindString = "TimestampLocal";
                    break;
                case DAItemMappingKind.Quality:
                    mappingKindString = "Quality";
                    break;
                default:
                    // Any kind without a case leaves the arguments path empty.
                    mappingKindString = "";
                    break;
            }
            instance.ArgumentsPath = mappingKindString;

            DABindingGroup bindingGroup = daItemBinding.BindingGroup;
            if (bindingGroup != null)
            {
                // Group settings are carried over only when the binding has a group; AutoGet and
                // GetEventSource have no counterpart here, and the group's event sources are
                // assigned without Clone.
                instance.BindingGroup = new PointBindingGroup()
                {
                    AutoRead = bindingGroup.AutoRead,
                    AutoSubscribe = bindingGroup.AutoSubscribe,
                    AutoWrite = bindingGroup.AutoWrite,
                    ReadEventSource = bindingGroup.ReadEventSource,
                    WriteEventSource = bindingGroup.WriteEventSource,
                };
            }
            instance.Converter = daItemBinding.Converter;
            instance.ConverterParameter = ObjectUtilities.WeakClone(daItemBinding.ConverterParameter);
            instance.Culture = daItemBinding.Culture;

            // Starts with no operations and adds one flag for each matching mapping operation,
            // e.g. Read and Write set gives Read | Write with Subscribe left out.
            PointBindingOperations bindingOperations = 0;
            if ((daItemBinding.MappingOperations & DAItemMappingOperations.Read) != 0)
                bindingOperations |= PointBindingOperations.Read;
            if ((daItemBinding.MappingOperations & DAItemMappingOperations.Subscribe) != 0)
                bindingOperations |= PointBindingOperations.Subscribe;
            if ((daItemBinding.MappingOperations & DAItemMappingOperations.Write) != 0)
                bindingOperations |= PointBindingOperations.Write;
            instance.BindingOperations = bindingOperations;

            instance.ReadEventSource = daItemBinding.ReadEventSource.Clone();
            // Read and subscribe parameters are rebuilt from the binding's ReadParameters and
            // GroupParameters.
            instance.ReadParameters = new DAItemPointReadParameters(daItemBinding.ReadParameters);
            instance.StringFormat = daItemBinding.StringFormat;
            instance.SubscribeParameters = new DAItemPointSubscribeParameters(daItemBinding.GroupParameters);

            instance.ValueTarget = daItemBinding.ValueTarget.Clone();
            instance.WriteEventSource = daItemBinding.WriteEventSource.Clone();
            // Write parameters come from the parameterless constructor; nothing is taken from the
            // binding.
            instance.WriteParameters = new DAItemPointWriteParameters();

            return instance;
        }
        // Destinations other than PointBinding, including those with a null value, fall to the
        // base converter.
        return base.ConvertTo(context, culture, value, destinationType);
    }
}

}
