/*
 * Converts obsolete UADataBinding descriptors for design-time use: an empty string becomes a new
 * default binding, and a binding can be turned into a PointBinding that carries an equivalent
 * UAAttributePoint. ConvertTo builds that PointBinding field by field from the source binding. It
 * turns the mapping kind into an arguments path string, the binding group into a new
 * PointBindingGroup, and the mapping-operation flags into point-binding flags. Any conversion not
 * handled here goes to ExpandableObjectConverter.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Security;

using JetBrains.Annotations;

using BriviNex.BaseLib.LiveBinding;
using BriviNex.BaseLib.Utilities;
using BriviNex.EasyOpc.UA.Connectivity;

// ReSharper disable HeuristicUnreachableCode

namespace BriviNex.EasyOpc.UA.LiveBinding
{
    /// <summary>
    /// Type converter for the <see cref="UADataBinding"/> class.
    /// </summary>
    [Obsolete("This class is only made available to assist in migrating older code.")]
    class UADataBindingTypeConverter: ExpandableObjectConverter
    {
        /// <summary>
        /// Determines whether this converter can convert an object to the given destination type, using the provided type descriptor context.
        /// </summary>
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        public override bool CanConvertTo(
            [CanBeNull] ITypeDescriptorContext context, System.Type destinationType)
        {
            // PointBinding is the only destination added here; the check does not look at the
            // context, so it holds even when context is null.
            if (destinationType == typeof(PointBinding))
                return true;
            // Other destination types, such as string, are left to the expandable-object
            // converter.
            return base.CanConvertTo(context, destinationType);
        }

        /// <summary>
        /// Converts the specified value object to the specified type, using the specified format and type descriptor context.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1820:TestForEmptyStringsUsingStringLength")]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        public override object ConvertFrom(
            ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            string stringValue = value as string;
            // Only the exact empty string maps to a new UADataBinding; a non-empty string, null or
            // a non-string value goes to the base converter.
            if (stringValue != null && stringValue == "")
                return new UADataBinding();
            return base.ConvertFrom(context, culture, value);
        }

        /// <summary>
        /// Converts the given value object to the specified type, using the specified context and culture information.
        /// </summary>
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        [SecuritySafeCritical]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        public override object ConvertTo(
            [CanBeNull] ITypeDescriptorContext context, [CanBeNull] CultureInfo culture, [CanBeNull] object value,
            System.Type destinationType)
        {
            // The type check comes before the destination type is looked at, so a non-null value
            // of the wrong type throws even when the destination is string.
            var sourceType = value as UADataBinding;
            if (value != null && sourceType == null)
            {
                throw new System.ArgumentException(
                    string.Format(System.Globalization.CultureInfo.CurrentCulture,
                        "The value passed to a type converter is not UADataPointSubscribeParameters, but a '{0}'.",
                        value.GetType()),
                    "value");
            }
            if (destinationType == typeof(PointBinding))
            {
                // A null value has no PointBinding equivalent and yields null; for other
                // destinations a null value goes on to the base.
                if (value == null)
                    return null;
                // When the source is sited in a container, the new binding is created in that same
                // container.
                var result = (sourceType.Container != null) ? new PointBinding(sourceType.Container) : new PointBinding();
                // The endpoint, node descriptor and index range list are cloned, not shared, so
                // the new point does not reference the source's descriptor objects.
                result.Point = new UAAttributePoint(sourceType.EndpointDescriptor.Clone(), sourceType.NodeDescriptor.Clone(), sourceType.AttributeId, sourceType.IndexRangeList.Clone());
                string argumentsPath;
                // Each listed mapping kind becomes the path string of the same name; for example
                // ServerTimestampLocal becomes the path "ServerTimestampLocal".
                switch (sourceType.MappingKind)
                {
                case global::BriviNex.EasyOpc.UA.LiveMapping.UADataMappingKind.Result:
                    argumentsPath = "Result";
                    break;
                case global::BriviNex.EasyOpc.UA.LiveMapping.UADataMappingKind.ErrorCode:
                    argumentsPath = "ErrorCode";
                    break;
                case global::BriviNex.EasyOpc.UA.LiveMapping.UADataMappingKind.Exception:
                    argumentsPath = "Exception";
                    break;
                case global::BriviNex.EasyOpc.UA.LiveMapping.UADataMappingKind.ErrorMessage:
                    argumentsPath = "ErrorMessage";
                    break;
                case global::BriviNex.EasyOpc.UA.LiveMapping.UADataMappingKind.StatusInfo:
                    argumentsPath = "StatusInfo";
                    break;
                case global::BriviNex.EasyOpc.UA.LiveMapping.UADataMappingKind.AttributeData:
                    argumentsPath = "AttributeData";
                    break;
                case global::BriviNex.EasyOpc.UA.LiveMapping.UADataMappingKind.Value:
                    argumentsPath = "Value";
                    break;
                case global::BriviNex.EasyOpc.UA.LiveMapping.UADataMappingKind.ServerTimestamp:
                    argumentsPath = "ServerTimestamp";
                    break;
                case global::BriviNex.EasyOpc.UA.LiveMapping.UADataMappingKind.ServerTimestampLocal:
                    argumentsPath = "ServerTimestampLocal";
                    break;
                case global::BriviNex.EasyOpc.UA.LiveMapping.UADataMappingKind.SourceTimestamp:
                    argumentsPath = "SourceTimestamp";
                    break;
                case global::BriviNex.EasyOpc.UA.LiveMapping.UADataMappingKind.SourceTimestampLocal:
                    argumentsPath = "SourceTimestampLocal";
                    break;
                case global::BriviNex.EasyOpc.UA.LiveMapping.UADataMappingKind.StatusCode:
                    argumentsPath = "StatusCode";
                    break;
                // Any mapping kind not listed above gives an empty arguments path.
                default:
                    argumentsPath = "";
                    break;
                }
                result.ArgumentsPath = argumentsPath;
                // The read and write event sources of the group are assigned directly, while the
                // point binding's own event sources below are cloned.
                UABindingGroup bindingGroup = sourceType.BindingGroup;
                // With no group on the source, result.BindingGroup is not assigned here, so the
                // point binding keeps whatever its constructor set.
                if (bindingGroup != null)
                {
                    result.BindingGroup = new PointBindingGroup
                    {
                        AutoRead = bindingGroup.AutoRead,
                        AutoSubscribe = bindingGroup.AutoSubscribe,
                        AutoWrite = bindingGroup.AutoWrite,
                        ReadEventSource = bindingGroup.ReadEventSource,
                        WriteEventSource = bindingGroup.WriteEventSource,
                    };
                }
                result.Converter = sourceType.Converter;
                // The converter parameter goes through ObjectUtilities.WeakClone, but the
                // converter and culture are assigned as the same objects.
                result.ConverterParameter = ObjectUtilities.WeakClone(sourceType.ConverterParameter);
                result.Culture = sourceType.Culture;
                // The flags are tested one by one, so the numeric values of the two enums need not
                // match; for example Read|Subscribe becomes PointBindingOperations.Read|Subscribe,
                // and no flags give 0.
                PointBindingOperations bindingOperations = (PointBindingOperations) 0;
                if ((sourceType.MappingOperations & LiveMapping.UADataMappingOperations.Read) !=
                    (LiveMapping.UADataMappingOperations) 0)
                    bindingOperations |= PointBindingOperations.Read;
                if ((sourceType.MappingOperations & LiveMapping.UADataMappingOperations.Write) !=
                    (LiveMapping.UADataMappingOperations) 0)
                    bindingOperations |= PointBindingOperations.Write;
                if ((sourceType.MappingOperations & LiveMapping.UADataMappingOperations.Subscribe) !=
                    (LiveMapping.UADataMappingOperations) 0)
                    bindingOperations |= PointBindingOperations.Subscribe;
                result.BindingOperations = bindingOperations;
                result.ReadEventSource = sourceType.ReadEventSource.Clone();
                // Read and subscribe parameters are wrapped in new point-parameter objects built
                // from the source's read parameters and monitoring parameters.
                result.ReadParameters = new UAAttributePointReadParameters(sourceType.ReadParameters);
                result.StringFormat = sourceType.StringFormat;
                result.SubscribeParameters = new UAAttributePointSubscribeParameters(
                    sourceType.MonitoringParameters);
                result.ValueTarget = sourceType.ValueTarget.Clone();
                result.WriteEventSource = sourceType.WriteEventSource.Clone();
                // Only the value type is carried into the write parameters; every other write
                // setting keeps its default.
                result.WriteParameters = new UAAttributePointWriteParameters { ValueType = sourceType.ValueType };
                return result;
            }
            // A UADataBinding or null value with a destination other than PointBinding is
            // converted by the base class.
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
