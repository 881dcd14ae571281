using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.Contracts;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.ComponentModel;
using JetBrains.Annotations;
using BriviNex.EasyOpc.AlarmsAndEvents.Extensions;

// ReSharper disable InconsistentNaming


namespace BriviNex.EasyOpc.AlarmsAndEvents.Reactive
{
    /// <summary>
    /// Represents an observable for OPC AE notification events.
    /// </summary>
    /// Entire observable state is represented by <see cref="AEReactive.ClientSelector"/> (inherited) and by <see cref="Arguments"/>.
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class AENotificationObservable : AEReactive, IObservable<EasyAENotificationEventArgs>
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public AENotificationObservable(
            [NotNull] EasyAEClientSelector clientSelector,
            [NotNull] IEnumerable<AEEventsSubscriptionArguments> arguments
            )
            : base(clientSelector)
        {
            // The base constructor has already assigned the selector by the time this check runs,
            // so a null selector is caught by the base setter first.
            Contract.Requires<ArgumentNullException>(clientSelector != null, "clientSelector");
            Contract.Requires<ArgumentNullException>(arguments != null, "arguments");
            // A null element would fail later, when Subscribe builds per-server arguments, so it
            // is rejected here.
            Contract.Requires(Contract.ForAll(arguments, args => args != null));

            // The sequence is copied so later changes to the caller's source do not alter this
            // observable; an empty sequence gives an observable that subscribes to no servers.
            Arguments = new Collection<AEEventsSubscriptionArguments>(arguments.ToList());
        }

        /// <summary>
        /// Default private constructor.
        /// </summary>
        internal AENotificationObservable()
            : this(DefaultClientSelector, Enumerable.Empty<AEEventsSubscriptionArguments>())
        {
        }

        /// <summary>
        /// Creates a new instance.
        /// </summary>
        [NotNull]
        public static AENotificationObservable Create([NotNull] AEEventsSubscriptionArguments args)
        {
            Contract.Requires<ArgumentNullException>(args != null, "args");

            // The single set of arguments is wrapped in a one-element array so all overloads share
            // one constructor path.
            return Create(new[] { args });
        }

        /// <summary>
        /// Creates a new instance.
        /// </summary>
        [NotNull]
        public static AENotificationObservable Create(
            [NotNull] IEnumerable<AEEventsSubscriptionArguments> arguments
            )
        {
            Contract.Requires<ArgumentNullException>(arguments != null, "arguments");
            Contract.Requires(Contract.ForAll(arguments, args => args != null));

            // Instances built here always use the default selector that is current at call time; a
            // later change to DefaultClientSelector does not affect them.
            return new AENotificationObservable(DefaultClientSelector, arguments);
        }

        /// <summary>
        /// Creates a new instance.
        /// </summary>
        [NotNull]
        [SuppressMessage("Microsoft.Design", "CA1026:DefaultParametersShouldNotBeUsed")]
        public static AENotificationObservable Create(
            [NotNull] ServerDescriptor serverDescriptor, 
            [NotNull] AESubscriptionParameters subscriptionParameters, 
            bool refreshWhenActive = true,
            [CanBeNull] object state = null
            )
        {
            Contract.Requires<ArgumentNullException>(serverDescriptor != null, "serverDescriptor");
            Contract.Requires<ArgumentNullException>(subscriptionParameters != null, "subscriptionParameters");

            return Create(new AEEventsSubscriptionArguments(
                serverDescriptor, subscriptionParameters, refreshWhenActive, state
                ));
        }

        /// <summary>
        /// Creates a new instance.
        /// </summary>
        [NotNull]
        [SuppressMessage("Microsoft.Design", "CA1026:DefaultParametersShouldNotBeUsed")]
        public static AENotificationObservable Create(
            [NotNull] string machineName, 
            [NotNull] string serverClass,
            int notificationRate, [NotNull] AESubscriptionFilter filter,
            [NotNull] AEAttributeSetDictionary returnedAttributesByCategory,
            bool active = true, 
            bool refreshWhenActive = true,
            [CanBeNull] object state = null
            )
        {
            Contract.Requires<ArgumentNullException>(machineName != null, "machineName");
            Contract.Requires<ArgumentNullException>(serverClass != null, "serverClass");
            // The rate is validated here so a bad value fails with an argument error instead of at
            // subscribe time.
            Contract.Requires<ArgumentOutOfRangeException>(AEUtilities.IsValidNotificationRate(notificationRate), "notificationRate");
            Contract.Requires<ArgumentNullException>(filter != null, "filter");
            Contract.Requires<ArgumentNullException>(returnedAttributesByCategory != null, "returnedAttributesByCategory");

            return Create(new AEEventsSubscriptionArguments(
                machineName, serverClass, notificationRate, state,
                filter, returnedAttributesByCategory, active, refreshWhenActive
                ));
        }

        /// <summary>
        /// Gets arguments that are used when subscribing to events, one set per event server.
        /// </summary>
        [NotNull]
        public Collection<AEEventsSubscriptionArguments> Arguments { get; private set; }

        /// <summary>
        /// Subscribes an <see cref="IObserver{EasyAENotificationEventArgs}"/> to receive OPC AE notifications.
        /// </summary>
        [NotNull]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [SuppressMessage("Microsoft.Reliability", "CA2000")]
        public IDisposable Subscribe([NotNull] IObserver<EasyAENotificationEventArgs> observer)
        {
            // Each call to Subscribe obtains its own client and handles, so one observable can
            // serve several independent observers.
            Contract.Requires(observer != null);

            // Construct the full subscription arguments
            var subscriptionArguments = Arguments.Select(args => CreateEventsSubscriptionArguments(observer, args));

            // Obtain the EasyAEClient instance
            EasyAEClient client = ObtainClient();

            // One handle comes back for each element of Arguments, in the same order.
            int[] handles;
            IDisposable disposable;
            try
            {
                // The query above is deferred, so the per-observer arguments are created only here
                // and again on every subscription.
                handles = client.SubscribeMultipleEvents(subscriptionArguments.ToArray());
                // From here on the subscription object owns the client and returns it when
                // disposed.
                disposable = new AEEventsSubscription(this, client, observer, handles);
            }
            catch (Exception)
            {
                // Return the client.
                ReturnClient(client);
                // Do not swallow the exception.
                throw;
            }
            // Disposing the result unsubscribes the handles, returns the client and completes the
            // observer.
            return disposable;
        }

        /// <summary>
        /// Creates and returns a specialized argument object for the subscription in which the events will be sent to the observer.
        /// </summary>
        /// <param name="observer">The observer the events will be sent to.</param>
        /// <param name="eventsSubscriptionArguments">Original <see cref="AEEventsSubscriptionArguments"/> that will be specialized.</param>
        /// <returns>A new <see cref="EasyAEEventsSubscriptionArguments"/> specialized to the given <paramref name="observer"/>.</returns>
        [NotNull]
        [SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures")]
        protected virtual EasyAEEventsSubscriptionArguments CreateEventsSubscriptionArguments(
            [NotNull] IObserver<EasyAENotificationEventArgs> observer, [NotNull] AEEventsSubscriptionArguments eventsSubscriptionArguments)
        {
            // Sanity checks
            Contract.Requires<ArgumentNullException>(observer != null, "observer");
            // Each set of arguments is wrapped rather than changed, so the shared Arguments
            // collection stays reusable across observers.
            Contract.Requires<ArgumentNullException>(eventsSubscriptionArguments != null, "eventsSubscriptionArguments");

            // The handler forwards every notification to OnNext; errors are never sent to the
            // observer's OnError.
            return new EasyAEEventsSubscriptionArguments(eventsSubscriptionArguments, (_, e) => observer.OnNext(e));
        }
    }
}
