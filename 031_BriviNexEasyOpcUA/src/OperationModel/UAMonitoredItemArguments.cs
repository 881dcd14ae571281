using System;
using System.ComponentModel;
using System.Diagnostics.Contracts;

using JetBrains.Annotations;

using BriviNex.BaseLib.OperationModel;

namespace BriviNex.EasyOpc.UA.OperationModel
{
    /// <summary>
    /// Holds the arguments for monitoring an attribute of a node in an OPC UA server: the attribute, and the
    /// monitoring and subscription parameters.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class UAMonitoredItemArguments : UAAttributeArguments
    {
        /// <summary>
        /// Creates arguments with empty descriptors and default parameters.
        /// </summary>
        public UAMonitoredItemArguments()
            : this(null, new UAEndpointDescriptor(), new UANodeDescriptor())
        {
        }

        /// <summary>
        /// Creates arguments for monitoring the Value attribute of the given node, with default parameters.
        /// </summary>
        public UAMonitoredItemArguments([CanBeNull] object state, [NotNull] UAEndpointDescriptor endpointDescriptor,
            [NotNull] UANodeDescriptor nodeDescriptor)
            : this(state, endpointDescriptor, nodeDescriptor, new UAMonitoringParameters())
        {
        }

        /// <summary>
        /// Creates arguments for monitoring the Value attribute of the given node, with default subscription
        /// parameters.
        /// </summary>
        public UAMonitoredItemArguments([CanBeNull] object state, [NotNull] UAEndpointDescriptor endpointDescriptor,
            [NotNull] UANodeDescriptor nodeDescriptor, [NotNull] UAMonitoringParameters monitoringParameters)
            : this(state, endpointDescriptor, nodeDescriptor, monitoringParameters, new UASubscriptionParameters())
        {
        }

        /// <summary>
        /// Creates arguments for monitoring the Value attribute of the given node.
        /// </summary>
        public UAMonitoredItemArguments([CanBeNull] object state, [NotNull] UAEndpointDescriptor endpointDescriptor,
            [NotNull] UANodeDescriptor nodeDescriptor, [NotNull] UAMonitoringParameters monitoringParameters,
            [NotNull] UASubscriptionParameters subscriptionParameters)
            : base(endpointDescriptor, nodeDescriptor)
        {
            Contract.Requires<ArgumentNullException>(monitoringParameters != null, "monitoringParameters");
            Contract.Requires<ArgumentNullException>(subscriptionParameters != null, "subscriptionParameters");

            State = state;
            MonitoringParameters = monitoringParameters;
            SubscriptionParameters = subscriptionParameters;
        }

        /// <summary>
        /// Creates arguments for monitoring the attribute that the attribute arguments specify.
        /// </summary>
        public UAMonitoredItemArguments([NotNull] UAAttributeArguments attributeArguments,
            [NotNull] UAMonitoringParameters monitoringParameters, [NotNull] UASubscriptionParameters subscriptionParameters)
            : base(attributeArguments)
        {
            Contract.Requires<ArgumentNullException>(monitoringParameters != null, "monitoringParameters");
            Contract.Requires<ArgumentNullException>(subscriptionParameters != null, "subscriptionParameters");

            MonitoringParameters = monitoringParameters;
            SubscriptionParameters = subscriptionParameters;
        }

        /// <summary>
        /// Creates arguments from other operation arguments; what the source has of this class is copied,
        /// the rest takes the defaults.
        /// </summary>
        public UAMonitoredItemArguments([NotNull] OperationArguments operationArguments)
            : base(operationArguments)
        {
            var monitoredItemArguments = operationArguments as UAMonitoredItemArguments;
            MonitoringParameters = (monitoredItemArguments == null)
                ? new UAMonitoringParameters() : monitoredItemArguments.MonitoringParameters;
            SubscriptionParameters = (monitoredItemArguments == null)
                ? new UASubscriptionParameters() : monitoredItemArguments.SubscriptionParameters;
        }

        /// <summary>
        /// The monitoring parameters (sampling interval, data change filter, queue size).
        /// </summary>
        [NotNull]
        [Description("Monitoring parameters.")]
        public UAMonitoringParameters MonitoringParameters { get; set; }

        /// <summary>
        /// The subscription parameters (publishing interval, priority).
        /// </summary>
        [NotNull]
        [Description("Subscription parameters.")]
        public UASubscriptionParameters SubscriptionParameters { get; set; }
    } // UAMonitoredItemArguments
}
