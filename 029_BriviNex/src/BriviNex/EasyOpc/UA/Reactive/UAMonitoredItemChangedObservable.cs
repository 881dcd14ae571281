/*
 * Static factory overloads that build a UAMonitoredItemChangedObservable<TValue> for a single
 * monitored item. The first two overloads pass a one-element array of UAMonitoredItemArguments.
 * The first wraps the caller's object and the second builds one from descriptors, parameters and
 * an optional state. The third overload hands the descriptors, sampling interval and deadband
 * straight to the observable's other constructor. Nothing is subscribed here. Subscription happens
 * only when an observer calls Subscribe on the result. Subscribe turns each stored argument into a
 * callback that forwards changes to that observer's OnNext.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.BaseLib.Contracts;
using BriviNex.EasyOpc.UA;
using BriviNex.EasyOpc.UA.Generic;

namespace BriviNex.EasyOpc.UA.Reactive
{
    /// <summary>
    /// A monitored item change observable.
    /// </summary>
    public static class UAMonitoredItemChangedObservable
    {
        /// <summary>
        /// Factory function.
        /// </summary>
        /// <typeparam name="TValue">Type of the value.</typeparam>
        /// <param name="args">Monitored item arguments.</param>
        [NotNull]
        public static UAMonitoredItemChangedObservable<TValue> Create<TValue>([NotNull] UAMonitoredItemArguments args)
        {
            // Precondition: a null args is declared as an ArgumentNullException that names the
            // parameter "args".
            ContractUtils.RequiresNotNull(args, "args");
            ContractUtils.EnsuresNotNullResult<UAMonitoredItemChangedObservable<TValue>>();

            // Wrapped in a one-element array because the observable keeps a collection of
            // arguments. Subscribe sends all of them to the client in one
            // SubscribeMultipleMonitoredItems call.
            return new UAMonitoredItemChangedObservable<TValue>(new[] { args });
        }

        /// <summary>
        /// Factory function.
        /// </summary>
        /// <typeparam name="TValue">Type of the value.</typeparam>
        /// <param name="endpointDescriptor">Endpoint descriptor.</param>
        /// <param name="nodeDescriptor">Node descriptor.</param>
        /// <param name="monitoringParameters">Monitoring parameters.</param>
        /// <param name="subscriptionParameters">Subscription parameters.</param>
        /// <param name="state">State to be passed to the callback.</param>
        [NotNull] [SuppressMessage("Microsoft.Design", "CA1026:DefaultParametersShouldNotBeUsed")]
        public static UAMonitoredItemChangedObservable<TValue> Create<TValue>([NotNull] UAEndpointDescriptor endpointDescriptor,
            [NotNull] UANodeDescriptor nodeDescriptor, [NotNull] UAMonitoringParameters monitoringParameters,
            [NotNull] UASubscriptionParameters subscriptionParameters, [CanBeNull] object state = null)
        {
            ContractUtils.RequiresNotNull(endpointDescriptor, "endpointDescriptor");
            ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");
            ContractUtils.RequiresNotNull(monitoringParameters, "monitoringParameters");
            ContractUtils.RequiresNotNull(subscriptionParameters, "subscriptionParameters");
            ContractUtils.EnsuresNotNullResult<UAMonitoredItemChangedObservable<TValue>>();

            // State goes onto the arguments object. When the caller omits it, it is set to null.
            var args = new UAMonitoredItemArguments(endpointDescriptor, nodeDescriptor, monitoringParameters, subscriptionParameters)
            {
                State = state,
            };
            // Same one-element wrapping as the first overload, so both produce observables with
            // exactly one entry in Arguments.
            return new UAMonitoredItemChangedObservable<TValue>(new[] { args });
        }

        /// <summary>
        /// Factory function.
        /// </summary>
        /// <typeparam name="TValue">Type of the value.</typeparam>
        /// <param name="endpointDescriptor">Endpoint descriptor.</param>
        /// <param name="nodeDescriptor">Node descriptor.</param>
        /// <param name="samplingInterval">Sampling interval.</param>
        /// <param name="absoluteDeadbandValue">Absolute deadband value.</param>
        [NotNull] [SuppressMessage("Microsoft.Design", "CA1026:DefaultParametersShouldNotBeUsed")]
        public static UAMonitoredItemChangedObservable<TValue> Create<TValue>([NotNull] UAEndpointDescriptor endpointDescriptor,
            [NotNull] UANodeDescriptor nodeDescriptor, int samplingInterval, double absoluteDeadbandValue = 0D)
        {
            ContractUtils.RequiresNotNull(endpointDescriptor, "endpointDescriptor");
            ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");
            // The sampling interval must pass UAUtilities.IsValidSamplingInterval. Otherwise the
            // declared failure is ArgumentOutOfRangeException, with no user message.
            Contract.Requires<ArgumentOutOfRangeException>(UAUtilities.IsValidSamplingInterval(samplingInterval), null, "UAUtilities.IsValidSamplingInterval(samplingInterval)");
            ContractUtils.EnsuresNotNullResult<UAMonitoredItemChangedObservable<TValue>>();

            // When omitted, absoluteDeadbandValue is 0D.
            return new UAMonitoredItemChangedObservable<TValue>(endpointDescriptor, nodeDescriptor, samplingInterval, absoluteDeadbandValue);
        }
    }
}
