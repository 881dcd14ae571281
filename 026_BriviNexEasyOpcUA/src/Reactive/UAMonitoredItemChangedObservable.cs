using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.UA.Generic;
using BriviNex.EasyOpc.UA.OperationModel;
using JetBrains.Annotations;

namespace BriviNex.EasyOpc.UA.Reactive
{
    /// <summary>
    /// Defines convenience (static) methods for the <see cref="UAMonitoredItemChangedObservable{TValue}"/> class.
    /// </summary>
    public static class UAMonitoredItemChangedObservable
    {
        // ------------------------------------------------------------------------
        /// <summary>
        /// Returns a new <see cref="UAMonitoredItemChangedObservable{TValue}"/> object that uses the specified
        /// monitored item arguments.
        /// </summary>
        /// <param name="args">
        /// The monitored item arguments.
        /// </param>
        /// <returns>
        /// The new <see cref="UAMonitoredItemChangedObservable{TValue}"/> object.
        /// </returns>
        [NotNull]
        public static UAMonitoredItemChangedObservable<TValue> Create<TValue>([NotNull] UAMonitoredItemArguments args)
        {
            // Code contracts
            Contract.Requires<ArgumentNullException>(args != null, "args");

            // Wraps the single item in a one-element array so that every overload ends in the
            // enumerable Create, which binds the default client selector.
            return Create<TValue>(new[] { args });
        }

        // ------------------------------------------------------------------------
        /// <summary>
        /// Returns a new <see cref="UAMonitoredItemChangedObservable{TValue}"/> object that uses the specified
        /// array of monitored item arguments.
        /// </summary>
        /// <typeparam name="TValue">
        /// The .NET type of the value expected to be returned by the operation.
        /// </typeparam>
        /// <param name="arguments">
        /// The array of monitored item arguments.
        /// </param>
        /// <returns>
        /// The new <see cref="UAMonitoredItemChangedObservable{TValue}"/> object.
        /// </returns>
        [NotNull]
        public static UAMonitoredItemChangedObservable<TValue> Create<TValue>(
            [NotNull] IEnumerable<UAMonitoredItemArguments> arguments)
        {
            // Code contracts
            Contract.Requires<ArgumentNullException>(arguments != null, "arguments");
            // The ForAll check is guarded by the null test because Requires evaluates its
            // conditions independently. Without the guard, a null sequence would fault inside
            // ForAll rather than produce the ArgumentNullException declared above.
            Contract.Requires((arguments == null) || Contract.ForAll(arguments, args => args != null));

            // The observable is bound to the static DefaultClientSelector as it is at this moment.
            // A later assignment to DefaultClientSelector does not change observables created
            // before it.
            return new UAMonitoredItemChangedObservable<TValue>(UAReactive.DefaultClientSelector, arguments);
        }

        // ------------------------------------------------------------------------
        /// <summary>
        /// Constructs an OPC monitored item with the specified endpoint and node, with specified monitoring and subscription
        /// parameters, and associates it with this observable.
        /// </summary>
        /// <typeparam name="TValue">
        /// The .NET type of the value expected to be returned by the operation.
        /// </typeparam>
        /// <param name="endpointDescriptor">
        /// The OPC endpoint descriptor.
        /// </param>
        /// <param name="nodeDescriptor">
        /// The OPC node descriptor.
        /// </param>
        /// <param name="monitoringParameters">
        /// The monitoring parameters.
        /// </param>
        /// <param name="subscriptionParameters">
        /// The subscription parameters.
        /// </param>
        /// <param name="state">
        /// User-defined state to be passed to the callback.
        /// May be <b>null</b>.
        /// </param>
        /// <returns>
        /// The new <see cref="UAMonitoredItemChangedObservable{TValue}"/> object.
        /// </returns>
        [NotNull]
        [SuppressMessage("Microsoft.Design", "CA1026:DefaultParametersShouldNotBeUsed")]
        public static UAMonitoredItemChangedObservable<TValue> Create<TValue>(
            [NotNull] UAEndpointDescriptor endpointDescriptor, [NotNull] UANodeDescriptor nodeDescriptor,
            [NotNull] UAMonitoringParameters monitoringParameters, [NotNull] UASubscriptionParameters
                subscriptionParameters, [CanBeNull] object state = null)
        {
            // Code contracts
            Contract.Requires<ArgumentNullException>(endpointDescriptor != null, "endpointDescriptor");
            // Every descriptor and parameter object is required. Only the state may be null, and
            // it is passed through unchanged to the monitored item arguments.
            Contract.Requires<ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor");
            Contract.Requires<ArgumentNullException>(monitoringParameters != null, "monitoringParameters");
            Contract.Requires<ArgumentNullException>(subscriptionParameters != null, "subscriptionParameters");

            // The state is placed first, ahead of the descriptors, in the UAMonitoredItemArguments
            // constructor. The result then goes through the single-item Create.
            return Create<TValue>(
                new UAMonitoredItemArguments(state, endpointDescriptor, nodeDescriptor, monitoringParameters,
                    subscriptionParameters));
        }

        // ------------------------------------------------------------------------
        /// <summary>
        /// Constructs an OPC monitored item using specified endpoint and node descriptors and data monitoring parameters.
        /// </summary>
        /// <typeparam name="TValue">
        /// The .NET type of the value expected to be returned by the operation.
        /// </typeparam>
        /// <param name="endpointDescriptor">
        /// The OPC endpoint descriptor.
        /// </param>
        /// <param name="nodeDescriptor">
        /// The OPC node descriptor.
        /// </param>
        /// <param name="samplingInterval">
        /// The data sampling interval, in milliseconds.
        /// </param>
        /// <returns>
        /// The new <see cref="UAMonitoredItemChangedObservable{TValue}"/> object.
        /// </returns>
        [NotNull]
        public static UAMonitoredItemChangedObservable<TValue> Create<TValue>(
            [NotNull] UAEndpointDescriptor endpointDescriptor, [NotNull] UANodeDescriptor nodeDescriptor,
            int samplingInterval)
        {
            // Code contracts
            Contract.Requires<ArgumentNullException>(endpointDescriptor != null, "endpointDescriptor");
            Contract.Requires<ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor");
            // Sampling intervals that UAUtilities rejects raise ArgumentOutOfRangeException here,
            // before any monitoring parameters are built.
            Contract.Requires<ArgumentOutOfRangeException>(UAUtilities.IsValidSamplingInterval(samplingInterval));

            // No state is attached. Subscription parameters are left to the
            // UAMonitoredItemArguments overload that takes none.
            return Create<TValue>(new UAMonitoredItemArguments(null, endpointDescriptor, nodeDescriptor,
                new UAMonitoringParameters(samplingInterval)));
        }

        // ------------------------------------------------------------------------
        /// <summary>
        /// Constructs an OPC monitored item using specified endpoint and node descriptors and data monitoring parameters.
        /// </summary>
        /// <typeparam name="TValue">
        /// The .NET type of the value expected to be returned by the operation.
        /// </typeparam>
        /// <param name="endpointDescriptor">
        /// The OPC endpoint descriptor.
        /// </param>
        /// <param name="nodeDescriptor">
        /// The OPC node descriptor.
        /// </param>
        /// <param name="samplingInterval">
        /// The data sampling interval, in milliseconds.
        /// </param>
        /// <param name="absoluteDeadbandValue">
        /// The absolute deadband value to use (a data change filter will be created and applied).
        /// </param>
        /// <returns>
        /// The new <see cref="UAMonitoredItemChangedObservable{TValue}"/> object.
        /// </returns>
        [NotNull]
        public static UAMonitoredItemChangedObservable<TValue> Create<TValue>(
            [NotNull] UAEndpointDescriptor endpointDescriptor, [NotNull] UANodeDescriptor nodeDescriptor,
            int samplingInterval, double absoluteDeadbandValue)
        {
            // Code contracts
            Contract.Requires<ArgumentNullException>(endpointDescriptor != null, "endpointDescriptor");
            Contract.Requires<ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor");
            // The deadband value itself is not range-checked here. Only the sampling interval is
            // validated.
            Contract.Requires<ArgumentOutOfRangeException>(UAUtilities.IsValidSamplingInterval(samplingInterval));

            // Any call to this overload applies an absolute data change filter. For example, a
            // deadband of 0.5 passes the value 0.5 to an Absolute-type filter alongside the
            // sampling interval.
            return Create<TValue>(new UAMonitoredItemArguments(null, endpointDescriptor, nodeDescriptor,
                new UAMonitoringParameters(samplingInterval, new UADataChangeFilter(
                    UADeadbandType.Absolute, absoluteDeadbandValue))));
        }

        // ----------------------------------------------------------------------
    }
}
