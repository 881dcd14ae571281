using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.Serialization;
using System.Security;
using System.Xml.Serialization;

using JetBrains.Annotations;

using BriviNex.BaseLib.OperationModel;
using BriviNex.BaseLib.Utilities;

namespace BriviNex.EasyOpc.UA.OperationModel
{
    /// <summary>
    /// Holds the arguments for subscribing to a monitored item with <see cref="EasyUAClient"/>, with an optional
    /// callback that receives the changes of this item instead of the client's event.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class EasyUAMonitoredItemArguments : UAMonitoredItemArguments
    {
        /// <summary>
        /// Creates arguments with empty descriptors and default parameters.
        /// </summary>
        public EasyUAMonitoredItemArguments()
        {
        }

        /// <summary>
        /// Creates arguments for monitoring the Value attribute of the given node, with default parameters.
        /// </summary>
        public EasyUAMonitoredItemArguments([CanBeNull] object state, [NotNull] UAEndpointDescriptor endpointDescriptor,
            [NotNull] UANodeDescriptor nodeDescriptor)
            : base(state, endpointDescriptor, nodeDescriptor)
        {
        }

        /// <summary>
        /// Creates arguments for monitoring the Value attribute of the given node, with default subscription
        /// parameters. A sampling interval converts to the monitoring parameters.
        /// </summary>
        public EasyUAMonitoredItemArguments([CanBeNull] object state, [NotNull] UAEndpointDescriptor endpointDescriptor,
            [NotNull] UANodeDescriptor nodeDescriptor, [NotNull] UAMonitoringParameters monitoringParameters)
            : base(state, endpointDescriptor, nodeDescriptor, monitoringParameters)
        {
        }

        /// <summary>
        /// Creates arguments for monitoring the Value attribute of the given node.
        /// </summary>
        public EasyUAMonitoredItemArguments([CanBeNull] object state, [NotNull] UAEndpointDescriptor endpointDescriptor,
            [NotNull] UANodeDescriptor nodeDescriptor, [NotNull] UAMonitoringParameters monitoringParameters,
            [NotNull] UASubscriptionParameters subscriptionParameters)
            : base(state, endpointDescriptor, nodeDescriptor, monitoringParameters, subscriptionParameters)
        {
        }

        /// <summary>
        /// Creates arguments for monitoring the Value attribute of the given node, with a callback for its changes.
        /// </summary>
        public EasyUAMonitoredItemArguments([CanBeNull] EasyUAMonitoredItemChangedEventHandler callback,
            [CanBeNull] object state, [NotNull] UAEndpointDescriptor endpointDescriptor,
            [NotNull] UANodeDescriptor nodeDescriptor, [NotNull] UAMonitoringParameters monitoringParameters,
            [NotNull] UASubscriptionParameters subscriptionParameters)
            : base(state, endpointDescriptor, nodeDescriptor, monitoringParameters, subscriptionParameters)
        {
            Callback = callback;
        }

        /// <summary>
        /// Creates arguments for monitoring the attribute that the attribute arguments specify.
        /// </summary>
        public EasyUAMonitoredItemArguments([NotNull] UAAttributeArguments attributeArguments,
            [NotNull] UAMonitoringParameters monitoringParameters, [NotNull] UASubscriptionParameters subscriptionParameters)
            : base(attributeArguments, monitoringParameters, subscriptionParameters)
        {
        }

        /// <summary>
        /// Creates arguments from the monitored item arguments, with a callback for the changes of the item.
        /// </summary>
        public EasyUAMonitoredItemArguments([CanBeNull] EasyUAMonitoredItemChangedEventHandler callback,
            [NotNull] UAMonitoredItemArguments monitoredItemArguments)
            : base(monitoredItemArguments)
        {
            Callback = callback;
        }

        /// <summary>
        /// Creates arguments from other operation arguments; what the source has of this class is copied,
        /// the rest takes the defaults.
        /// </summary>
        public EasyUAMonitoredItemArguments([NotNull] OperationArguments operationArguments)
            : base(operationArguments)
        {
            var easyMonitoredItemArguments = operationArguments as EasyUAMonitoredItemArguments;
            if (easyMonitoredItemArguments != null)
                Callback = easyMonitoredItemArguments.Callback;
        }

        /// <summary>
        /// Creates arguments from serialized data (written by <see cref="GetObjectData"/>).
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        protected EasyUAMonitoredItemArguments([NotNull] SerializationInfo info, StreamingContext context)
            : base(info.GetValue("State", typeof(object)),
                (UAEndpointDescriptor)info.GetValue("EndpointDescriptor", typeof(UAEndpointDescriptor)),
                (UANodeDescriptor)info.GetValue("NodeDescriptor", typeof(UANodeDescriptor)),
                (UAMonitoringParameters)info.GetValue("MonitoringParameters", typeof(UAMonitoringParameters)),
                (UASubscriptionParameters)info.GetValue("SubscriptionParameters", typeof(UASubscriptionParameters)))
        {
            AttributeId = (UAAttributeId)info.GetValue("AttributeId", typeof(UAAttributeId));
            IndexRangeList = (UAIndexRangeList)info.GetValue("IndexRangeList", typeof(UAIndexRangeList));
            Callback = (EasyUAMonitoredItemChangedEventHandler)info.GetValue("Callback", typeof(EasyUAMonitoredItemChangedEventHandler));
        }

        /// <summary>
        /// A callback invoked for each significant change of this monitored item; when it is <c>null</c>, the
        /// change raises <see cref="EasyUAClient.MonitoredItemChanged"/> instead.
        /// </summary>
        [CanBeNull]
        [XmlIgnore]
        [DefaultValue(null)]
        [Description("A callback method to be invoked for each significant monitored item change.")]
        public EasyUAMonitoredItemChangedEventHandler Callback { get; set; }

        /// <inheritdoc/>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != GetType()) return false;
            return Equals((EasyUAMonitoredItemArguments)obj);
        }

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            unchecked
            {
                var hash = ObjectUtilities.GetHashCode(State);
                hash = (hash * 397) ^ ObjectUtilities.GetHashCode(EndpointDescriptor);
                hash = (hash * 397) ^ ObjectUtilities.GetHashCode(NodeDescriptor);
                hash = (hash * 397) ^ (int)AttributeId;
                return hash;
            }
        }

        /// <summary>
        /// Writes the arguments into serialization data.
        /// </summary>
        [SecurityCritical]
        public override void GetObjectData([NotNull] SerializationInfo info, StreamingContext context)
        {
            Contract.Requires<ArgumentNullException>(info != null, "info");

            base.GetObjectData(info, context);
            info.AddValue("State", State);
            info.AddValue("EndpointDescriptor", EndpointDescriptor);
            info.AddValue("NodeDescriptor", NodeDescriptor);
            info.AddValue("AttributeId", AttributeId);
            info.AddValue("IndexRangeList", IndexRangeList);
            info.AddValue("MonitoringParameters", MonitoringParameters);
            info.AddValue("SubscriptionParameters", SubscriptionParameters);
            info.AddValue("Callback", Callback);
        }

        /// <summary>
        /// Compares the members of two arguments of the same type.
        /// </summary>
        protected bool Equals([NotNull] EasyUAMonitoredItemArguments other)
        {
            Contract.Requires<ArgumentNullException>(other != null, "other");

            return ObjectUtilities.ValueEquals(State, other.State)
                && Equals(EndpointDescriptor, other.EndpointDescriptor)
                && Equals(NodeDescriptor, other.NodeDescriptor)
                && (AttributeId == other.AttributeId)
                && Equals(IndexRangeList, other.IndexRangeList)
                && Equals(MonitoringParameters, other.MonitoringParameters)
                && Equals(SubscriptionParameters, other.SubscriptionParameters)
                && Equals(Callback, other.Callback);
        }
    } // EasyUAMonitoredItemArguments
}
