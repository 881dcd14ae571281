namespace BriviNex.EasyOpc.UA.Reactive
{
    #region Namespaces
    // ReSharper disable UnusedImportClause
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Diagnostics.Contracts;
    using System.Linq;
    using JetBrains.Annotations;
    using BriviNex.BaseLib.Contracts;
    using BriviNex.EasyOpc.UA.Generic;
    using BriviNex.EasyOpc.UA.Subscription;
    // ReSharper restore UnusedImportClause
    #endregion

    /// <summary>
    /// Provides methods for creating UAMonitoredItemChangedObservables.
    /// </summary>
    public static class UAMonitoredItemChangedObservable
    {
        /// <summary>
        /// Wraps the single argument set in a one-element sequence and reuses the multi-item
        /// overload.
        /// </summary>
        [NotNull]
        public static UAMonitoredItemChangedObservable<TValue> Create<TValue>([NotNull] UAMonitoredItemArguments args)
        {
            Contract.Requires<ArgumentNullException>(args != null);
            var result = Create<TValue>(new[] { args });
            return result;
        }

        /// <summary>
        /// Binds the observable to the selector current at call time. The argument sequence is
        /// copied later, in the constructor.
        /// </summary>
        [NotNull]
        public static UAMonitoredItemChangedObservable<TValue> Create<TValue>([NotNull] IEnumerable<UAMonitoredItemArguments> arguments)
        {
            Contract.Requires<ArgumentNullException>(arguments != null);
            Contract.Requires(Contract.ForAll(arguments, args => args != null));

            return new UAMonitoredItemChangedObservable<TValue>(
                UAReactive.DefaultClientSelector,
                arguments);
        }

        /// <summary>
        /// State defaults to null and comes back to the observer in each change event for the item.
        /// </summary>
        [NotNull]
        [SuppressMessage("Microsoft.Design", "CA1026:DefaultParametersShouldNotBeUsed")]
        public static UAMonitoredItemChangedObservable<TValue> Create<TValue>(
            [NotNull] UAEndpointDescriptor endpointDescriptor,
            [NotNull] UANodeDescriptor nodeDescriptor,
            [NotNull] UAMonitoringParameters monitoringParameters,
            [NotNull] UASubscriptionParameters subscriptionParameters,
            [CanBeNull] object state = null
            )
        {
            Contract.Requires<ArgumentNullException>(endpointDescriptor != null);
            Contract.Requires<ArgumentNullException>(nodeDescriptor != null);
            Contract.Requires<ArgumentNullException>(monitoringParameters != null);
            Contract.Requires<ArgumentNullException>(subscriptionParameters != null);

            return Create<TValue>(new UAMonitoredItemArguments(state, endpointDescriptor, nodeDescriptor,
                monitoringParameters, subscriptionParameters));
        }

        /// <summary>
        /// The deadband is absolute and in the node's value units. With the default of 0.0, the
        /// filter applies no deadband.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1026:DefaultParametersShouldNotBeUsed")]
        [NotNull]
        public static UAMonitoredItemChangedObservable<TValue> Create<TValue>(
            [NotNull] UAEndpointDescriptor endpointDescriptor,
            [NotNull] UANodeDescriptor nodeDescriptor,
            int samplingInterval,
            double absoluteDeadbandValue = 0.0
            )
        {
            Contract.Requires<ArgumentNullException>(endpointDescriptor != null);
            Contract.Requires<ArgumentNullException>(nodeDescriptor != null);
            // The sampling interval is checked by UAUtilities before any arguments are built, so
            // an invalid value throws ArgumentOutOfRangeException.
            Contract.Requires<ArgumentOutOfRangeException>(UAUtilities.IsValidSamplingInterval(samplingInterval));

            return Create<TValue>(new UAMonitoredItemArguments(null, endpointDescriptor, nodeDescriptor,
                new UAMonitoringParameters(samplingInterval, new UADataChangeFilter(UADeadbandType.Absolute, absoluteDeadbandValue))));
        }
    }

    /// <summary>
    /// Provides observation capability for OPC-UA, using
    /// the Rx (Reactive Extensions) framework.
    /// The observation is performed by monitored items. The intent of this class is to
    /// create an object that can represent a collection of monitored items, corresponding
    /// to a number of nodes. Instantiation of this class is inexpensive; the expensive
    /// part is the <see cref="Subscribe"/> method, as that creates the subscription and
    /// does the work.
    /// </summary>
    [Serializable, TypeConverter(typeof(ExpandableObjectConverter))]
    public class UAMonitoredItemChangedObservable<TValue> : UAReactive, IObservable<EasyUAMonitoredItemChangedEventArgs<TValue>>
    {
        #region Construction

        /// <summary>
        /// The constructor.
        /// </summary>
        /// <param name="clientSelector">EasyUAClient selector.</param>
        /// <param name="arguments">Monitored item arguments.</param>
        public UAMonitoredItemChangedObservable(
            [NotNull] EasyUAClientSelector clientSelector,
            [NotNull] IEnumerable<UAMonitoredItemArguments> arguments
            )
            : base(clientSelector)
        {
            // These preconditions repeat the static factory's checks so that direct construction
            // is validated too.
            Contract.Requires<ArgumentNullException>(clientSelector != null);
            Contract.Requires<ArgumentNullException>(arguments != null);
            Contract.Requires(Contract.ForAll(arguments, args => args != null));

            // The sequence is copied now, so a lazy or later-changed source does not affect which
            // items each Subscribe creates.
            this.Arguments = new Collection<UAMonitoredItemArguments>(arguments.ToList());
        }

        #endregion

        #region Instance Properties

        /// <summary>
        /// Monitored item arguments.
        /// </summary>
        [NotNull]
        public Collection<UAMonitoredItemArguments> Arguments { get; private set; }

        #endregion

        #region Instance Methods

        /// <summary>
        /// Creates a UAMonitoredItemSubscription subscribed to the nodes referenced by this observable,
        /// maintaining the given <paramref name="observer"/> object.
        /// </summary>
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [SuppressMessage("Microsoft.Reliability", "CA2000",
            Justification = "The object is disposed later.")]
        /// <remarks>
        /// <para>This class is intended to
        /// create a new subscription for each invocation, "cold" observable pattern.</para>
        /// </remarks>
        [NotNull]
        public IDisposable Subscribe([NotNull] IObserver<EasyUAMonitoredItemChangedEventArgs<TValue>> observer)
        {
            // Every call creates a new client lease and a new server subscription (a cold
            // observable). Nothing is shared between observers.
            Contract.Requires(observer != null);

            // Prepare the subscription arguments. Also, create a handler which will pipe-in client events into the observer.
            IEnumerable<EasyUAMonitoredItemArguments> easyMonitoredItemArguments =
                from args in this.Arguments
                select CreateMonitoredItemArguments(observer, args);

            // Call the operation
            EasyUAClient client = ObtainClient();
            // The query above is lazy. It runs in ToArray after the client is obtained, so an
            // override of CreateMonitoredItemArguments that throws is caught and the client is
            // returned.
            int[] handles;
            IDisposable disposable;
            try
            {
                // One server call subscribes all items; the handles returned are what Dispose
                // later unsubscribes.
                handles = client.SubscribeMultipleMonitoredItems(easyMonitoredItemArguments.ToArray());
                disposable = new UAMonitoredItemSubscription<TValue>(this, client, observer, handles);
            }
            catch (Exception)
            {
                // If subscribing or building the subscription fails, the client is released so the
                // pool lease is not lost, and the exception is rethrown unchanged.
                ReturnClient(client);
                throw;
            }

            // The caller owns this object. Disposing it unsubscribes the items, returns the client
            // and completes the observer.
            return disposable;
        }

        /// <summary>
        /// Overridable so a subclass can change how each client event reaches the observer. The
        /// default forwards every change event to OnNext, on whichever thread raises it.
        /// </summary>
        [NotNull]
        [SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures")]
        protected virtual EasyUAMonitoredItemArguments CreateMonitoredItemArguments(
            [NotNull] IObserver<EasyUAMonitoredItemChangedEventArgs<TValue>> observer,
            [NotNull] UAMonitoredItemArguments monitoredItemArguments)
        {
            Contract.Requires<ArgumentNullException>(observer != null);
            Contract.Requires<ArgumentNullException>(monitoredItemArguments != null);

            var result = new EasyUAMonitoredItemArguments<TValue>(
                (object s, EasyUAMonitoredItemChangedEventArgs<TValue> e) =>
                {
                    observer.OnNext(e); // Pipe the event into the observer
                },
                monitoredItemArguments);
            return result;
        }
        #endregion
    }
}
