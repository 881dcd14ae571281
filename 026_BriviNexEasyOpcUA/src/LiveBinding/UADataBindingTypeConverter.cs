/*
 * Designer type converter that turns a UADataBinding into a PointBinding with the same settings,
 * and builds a fresh UADataBinding from the default text. ConvertTo copies the settings field by
 * field. The endpoint, node and index range list are cloned into a new UAAttributePoint, the
 * mapping kind becomes a string arguments path, and the mapping operation flags become point
 * binding operation flags. Parameter objects are rebuilt through their constructors. Requests for
 * any other destination type fall through to ExpandableObjectConverter.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Security;
using System.Security.Permissions;

using Contracts = System.Diagnostics.Contracts;

using JetBrains.Annotations;

using BriviNex.BaseLib.LiveBinding;
using BriviNex.BaseLib.Utilities;
using BriviNex.EasyOpc.UA.Connectivity;
using BriviNex.EasyOpc.UA.LiveMapping;

namespace BriviNex.EasyOpc.UA.LiveBinding
{
    #region Visual Studio designer support classes

    /// <summary>
    /// A type converter for the UADataBinding.
    /// </summary>
    [Obsolete("This class is only made available to assist in migrating older code.")]
    internal class UADataBindingTypeConverter : ExpandableObjectConverter
    {
        // Type conversion from/to type converter's type.
        // ReSharper disable PossibleNullReferenceException
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        public override bool CanConvertTo([CanBeNull] ITypeDescriptorContext context, Type destinationType)
        {
            // Advertises PointBinding as a conversion target in addition to the targets the base
            // converter supports.
            if (destinationType == typeof(PointBinding))
                return true;

            return base.CanConvertTo(context, destinationType);
        }
        // ReSharper restore PossibleNullReferenceException

        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope"), SuppressMessage("Microsoft.Performance", "CA1820:TestForEmptyStringsUsingStringLength")]
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is string textValue)
            {
                // Only a string equal to UABinding.DefaultAsString yields a new default
                // UADataBinding; other strings and all other values go to the base converter.
                if (textValue == UABinding.DefaultAsString)
                    return new UADataBinding();
            }

            return base.ConvertFrom(context, culture, value);
        }

        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [SecuritySafeCritical]
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        public override object ConvertTo([CanBeNull] ITypeDescriptorContext context, [CanBeNull] CultureInfo culture, [CanBeNull] object value, Type destinationType)
        {
            var agent = value as UADataBinding;
            // Null is allowed and handled per destination type; any non-null value that is not a
            // UADataBinding is rejected before conversion starts.
            if ((value != null) && (agent == null))
            {
                var cultureInfo = CultureInfo.CurrentCulture;
                const string text = "The value passed to a type converter is not UADataPointSubscribeParameters, but a '{0}'.";
                throw new ArgumentException(string.Format(cultureInfo, text, value.GetType()), nameof(value));
            }

            // ReSharper disable PossibleNullReferenceException
            if (destinationType == typeof(PointBinding))
            {
                // A null binding converts to a null PointBinding.
                if (value == null)
                    return null;

                // Creates the new binding in the same component container as the source when the
                // source has one.
                var pointBinding = (agent.Container == null)
                    ? new PointBinding()
                    : new PointBinding(agent.Container);

                // Point
                pointBinding.Point = new UAAttributePoint(
                    agent.EndpointDescriptor.Clone(),
                    agent.NodeDescriptor.Clone(),
                    agent.AttributeId,
                    agent.IndexRangeList.Clone());

                // ArgumentsPath
                string argumentsPath;
                // Each known mapping kind becomes the arguments path of the same name, for example
                // SourceTimestampLocal becomes "SourceTimestampLocal". Any other kind gets an
                // empty path.
                switch (agent.MappingKind)
                {
                    case UADataMappingKind.Result:
                        argumentsPath = "Result";
                        break;

                    case UADataMappingKind.ErrorCode:
                        argumentsPath = "ErrorCode";
                        break;

                    case UADataMappingKind.Exception:
                        argumentsPath = "Exception";
                        break;

                    case UADataMappingKind.ErrorMessage:
                        argumentsPath = "ErrorMessage";
                        break;

                    case UADataMappingKind.StatusInfo:
                        argumentsPath = "StatusInfo";
                        break;

                    case UADataMappingKind.AttributeData:
                        argumentsPath = "AttributeData";
                        break;

                    case UADataMappingKind.Value:
                        argumentsPath = "Value";
                        break;

                    case UADataMappingKind.ServerTimestamp:
                        argumentsPath = "ServerTimestamp";
                        break;

                    case UADataMappingKind.ServerTimestampLocal:
                        argumentsPath = "ServerTimestampLocal";
                        break;

                    case UADataMappingKind.SourceTimestamp:
                        argumentsPath = "SourceTimestamp";
                        break;

                    case UADataMappingKind.SourceTimestampLocal:
                        argumentsPath = "SourceTimestampLocal";
                        break;

                    case UADataMappingKind.StatusCode:
                        argumentsPath = "StatusCode";
                        break;

                    default:
                        argumentsPath = "";
                        break;
                }
                pointBinding.ArgumentsPath = argumentsPath;

                // BindingGroup
                var bindingGroup = agent.BindingGroup;
                // Without a source group, the point binding keeps whatever group its constructor
                // gave it. With one, the three auto flags and the two event sources are copied
                // into a new PointBindingGroup.
                if (bindingGroup != null)
                {
                    pointBinding.BindingGroup = new PointBindingGroup
                    {
                        AutoRead = bindingGroup.AutoRead,
                        AutoSubscribe = bindingGroup.AutoSubscribe,
                        AutoWrite = bindingGroup.AutoWrite,
                        ReadEventSource = bindingGroup.ReadEventSource,
                        WriteEventSource = bindingGroup.WriteEventSource,
                    };
                }

                // Converter
                pointBinding.Converter = agent.Converter;

                // ConverterParameter
                pointBinding.ConverterParameter = ObjectUtilities.WeakClone(agent.ConverterParameter);

                // Culture
                pointBinding.Culture = agent.Culture;

                // BindingOperations
                var bindingOperations = PointBindingOperations.None;
                // Flags are translated bit by bit; for example, Read | Subscribe becomes
                // PointBindingOperations.Read | Subscribe. Bits other than these three are
                // dropped.
                if ((agent.MappingOperations & UADataMappingOperations.Read) != 0)
                    bindingOperations |= PointBindingOperations.Read;
                if ((agent.MappingOperations & UADataMappingOperations.Write) != 0)
                    bindingOperations |= PointBindingOperations.Write;
                if ((agent.MappingOperations & UADataMappingOperations.Subscribe) != 0)
                    bindingOperations |= PointBindingOperations.Subscribe;
                pointBinding.BindingOperations = bindingOperations;

                // ReadEventSource
                pointBinding.ReadEventSource = agent.ReadEventSource.Clone();

                // ReadParameters
                pointBinding.ReadParameters = new UAAttributePointReadParameters(agent.ReadParameters);

                // StringFormat
                pointBinding.StringFormat = agent.StringFormat;

                // SubscribeParameters
                pointBinding.SubscribeParameters = new UAAttributePointSubscribeParameters(agent.MonitoringParameters);

                // ValueTarget
                pointBinding.ValueTarget = agent.ValueTarget.Clone();

                // WriteEventSource
                pointBinding.WriteEventSource = agent.WriteEventSource.Clone();

                // WriteParameters
                pointBinding.WriteParameters = new UAAttributePointWriteParameters
                {
                    ValueType = agent.ValueType,
                };

                // The returned binding shares its Converter and Culture objects with the source,
                // while the point, event sources and value target are clones and the parameter
                // objects are newly built.
                return pointBinding;
            }
            // ReSharper restore PossibleNullReferenceException

            return base.ConvertTo(context, culture, value, destinationType);
        }
    }

    #endregion // Visual Studio designer support classes
}
