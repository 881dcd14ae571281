using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.EasyOpc.UA.AddressSpace;
using BriviNex.EasyOpc.UA.OperationModel;
using BriviNex.EasyOpc.UA.Subscriptions;
using JetBrains.Annotations;

namespace BriviNex.EasyOpc.UA.Reactive
{
    /// <summary>
    /// Factory class for observables that deliver data change information on a <see cref="UAMonitoredItem"/>.
    /// </summary>
    public static class UAMonitoredItemChangedObservable
    {
        /// <summary>
        /// Factory method.
        /// </summary>
        /// <typeparam name="TValue">The type of the node value.</typeparam>
        /// <param name="args">Arguments to the <see cref="UAMonitoredItem.DataChanged"/> event.</param>
        /// <returns>The observable.</returns>
        [NotNull]
        public static UAMonitoredItemChangedObservable<TValue> Create<TValue>([NotNull] UAMonitoredItemArguments args)
        {
            ContractUtils.RequiresNotNull(args, "args");
            ContractUtils.EnsuresNotNullResult<UAMonitoredItemChangedObservable<TValue>>();

            // The item is captured once, so the handlers below always attach to and detach from
            // this same monitored item.
            var monitoredItem = args.Monitoring.MonitoredItem;
            // This observable wraps an existing monitored item and owns nothing: disposing a
            // subscription only removes the handler.
            return new UAMonitoredItemChangedObservable<TValue>(handler => monitoredItem.DataChanged += handler, handler => monitoredItem.DataChanged -= handler, null);
        }

        /// <summary>
        /// Factory method.
        /// </summary>
        /// <typeparam name="TValue">The type of the node value.</typeparam>
        /// <param name="endpointDescriptor">The OPC UA endpoint.</param>
        /// <param name="nodeDescriptor">The OPC UA node to monitor.</param>
        /// <param name="monitoringParameters">The monitoring parameters.</param>
        /// <param name="subscriptionParameters">The subscription parameters.</param>
        /// <param name="state">Arbitrary object; does not affect behavior, but it is passed through as the <c>UserState</c> property (or to the <c>state</c> parameter) of various methods in the monitored item.</param>
        /// <returns>The observable.</returns>
        [SuppressMessage("Microsoft.Design", "CA1026:DefaultParametersShouldNotBeUsed")]
        [NotNull]
        public static UAMonitoredItemChangedObservable<TValue> Create<TValue>(
            [NotNull] UAEndpointDescriptor endpointDescriptor,
            [NotNull] UANodeDescriptor nodeDescriptor,
            [NotNull] UAMonitoringParameters monitoringParameters,
            [NotNull] UASubscriptionParameters subscriptionParameters,
            [CanBeNull] object state = null)
        {
            ContractUtils.RequiresNotNull(endpointDescriptor, "endpointDescriptor");
            ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");
            ContractUtils.RequiresNotNull(monitoringParameters, "monitoringParameters");
            ContractUtils.RequiresNotNull(subscriptionParameters, "subscriptionParameters");
            ContractUtils.EnsuresNotNullResult<UAMonitoredItemChangedObservable<TValue>>();

            return new UAMonitoredItemChangedObservable<TValue>(onSubscribe: observer =>
            {
                // A new client is created for each subscriber, so every subscriber gets its own
                // monitored item and server subscription.
                var client = new UASubscriptionClient();
                var monitoredItem = client.AddMonitoredItem(endpointDescriptor, nodeDescriptor, monitoringParameters, subscriptionParameters, state);

                EventHandler<UAMonitoredItemDataChangedEventArgs<TValue>> observerOnNext = (sender, args) =>
                {
                    // A read error on a notification other than the current one is silently
                    // dropped. Only a current error ends the stream with OnError.
                    if (args.ReadException == null)
                    {
                        observer.OnNext(args.Value);
                    }
                    else if (args.Moment == UADataChangeMoment.Current)
                    {
                        observer.OnError(args.ReadException);
                    }
                };
                // Attached after the item is added, so any notification raised in between is not
                // delivered to this observer.
                monitoredItem.DataChanged += observerOnNext;

                return () =>
                {
                    // Detaches the handler before disposing the client, so no notification reaches
                    // the observer from a client being torn down.
                    monitoredItem.DataChanged -= observerOnNext;
                    client.Dispose();
                };
            });
        }

        /// <summary>
        /// Factory method.
        /// </summary>
        /// <typeparam name="TValue">The type of the node value.</typeparam>
        /// <param name="endpointDescriptor">The OPC UA endpoint.</param>
        /// <param name="nodeDescriptor">The OPC UA node to monitor.</param>
        /// <param name="samplingInterval">Sampling interval of the source cache in milliseconds.</param>
        /// <returns>The observable.</returns>
        [NotNull]
        public static UAMonitoredItemChangedObservable<TValue> Create<TValue>(
            [NotNull] UAEndpointDescriptor endpointDescriptor,
            [NotNull] UANodeDescriptor nodeDescriptor,
            int samplingInterval)
        {
            ContractUtils.RequiresNotNull(endpointDescriptor, "endpointDescriptor");
            ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");
            // The sampling interval is validated here, before any parameters object is built.
            Contract.Requires<ArgumentOutOfRangeException>(UAUtilities.IsValidSamplingInterval(samplingInterval));
            ContractUtils.EnsuresNotNullResult<UAMonitoredItemChangedObservable<TValue>>();

            // Source timestamps are requested, and default subscription parameters are used.
            var monitoringParameters = new UAMonitoringParameters
            {
                SamplingInterval = samplingInterval,
                UseSourceTimestamps = true,
            };

            return UAMonitoredItemChangedObservable.Create<TValue>(endpointDescriptor, nodeDescriptor, monitoringParameters, new UASubscriptionParameters());
        }

        /// <summary>
        /// Factory method.
        /// </summary>
        /// <typeparam name="TValue">The type of the node value.</typeparam>
        /// <param name="endpointDescriptor">The OPC UA endpoint.</param>
        /// <param name="nodeDescriptor">The OPC UA node to monitor.</param>
        /// <param name="samplingInterval">Sampling interval of the source cache in milliseconds.</param>
        /// <param name="absoluteDeadbandValue">Absolute deadband value.</param>
        /// <returns>The observable.</returns>
        [NotNull]
        public static UAMonitoredItemChangedObservable<TValue> Create<TValue>(
            [NotNull] UAEndpointDescriptor endpointDescriptor,
            [NotNull] UANodeDescriptor nodeDescriptor,
            int samplingInterval,
            double absoluteDeadbandValue)
        {
            ContractUtils.RequiresNotNull(endpointDescriptor, "endpointDescriptor");
            ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");
            Contract.Requires<ArgumentOutOfRangeException>(UAUtilities.IsValidSamplingInterval(samplingInterval));
            ContractUtils.EnsuresNotNullResult<UAMonitoredItemChangedObservable<TValue>>();

            var monitoringParameters = new UAMonitoringParameters
            {
                SamplingInterval = samplingInterval,
                UseSourceTimestamps = true,
                DataChangeFilter = new UADataChangeFilter
                {
                    Trigger = UADataChangeTrigger.StatusValue,
                    DeadbandType = UADeadbandType.AbsoluteValue,
                    DeadbandValue = absoluteDeadbandValue,
                },
            };

            return UAMonitoredItemChangedObservable.Create<TValue>(endpointDescriptor, nodeDescriptor, monitoringParameters, new UASubscriptionParameters());
        }

        private static bool HasArguments<TValue>(UAMonitoredItemArguments args)
        {
            return args != null;
        }
    }
}
