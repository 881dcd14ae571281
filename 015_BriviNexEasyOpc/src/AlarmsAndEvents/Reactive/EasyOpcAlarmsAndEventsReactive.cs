namespace BriviNex.EasyOpc.AlarmsAndEvents.Reactive
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Diagnostics.Contracts;

    #region Using directives

    using JetBrains.Annotations;

    using BriviNex.BaseLib.Diagnostics.Contracts;
    using BriviNex.EasyOpc.AlarmsAndEvents.Extensions;

    #endregion

    // ReSharper disable CheckNamespace

    /// <summary>
    ///   Observer for acknowledgment of multiple conditions.</summary>
    /// <remarks>
    ///   Equivalent to executing a succession of calls to
    ///   <see cref="IEasyAEClientExtension.AcknowledgeMultipleConditions"/>.
    ///   Not a part of OPC Specification.</remarks>
    public class AEAcknowledgeConditionObserver: AEReactive,
        IObserver<AEAcknowledgeConditionArguments>
    {
        /// <summary>
        ///   Initializes a new instance of the <see cref="AEAcknowledgeConditionObserver"/> class.</summary>
        /// <param name="clientSelector">
        ///   The client selector.</param>
        /// <remarks>
        ///   Instead, the usage pattern is to call
        ///   the <see cref="Create"/>
        ///   to create the observer instance dynamically.
        ///   Instantiation by a constructor is typically used only by environments
        ///   that call parameter-less constructors, such as Microsoft Visual Studio
        ///   Designer.</remarks>
        public AEAcknowledgeConditionObserver([NotNull] EasyAEClientSelector clientSelector)
            : base(clientSelector)
        {
            Contract.Requires<ArgumentNullException>(clientSelector != null, nameof(clientSelector));

            // Each instance has its own lock object, so separate observers never block one
            // another.
            _serialize = new object();
        }

        /// <summary>
        ///   Initializes a new instance of the <see cref="AEAcknowledgeConditionObserver"/> class.
        ///   Use <see cref="Create"/>
        ///   instead.</summary>
        /// <remarks>
        ///   The usage pattern is to call
        ///   the <see cref="Create"/>
        ///   to create the observer instance dynamically.
        ///   Instantiation by a constructor is typically used only by environments
        ///   that call parameter-less constructors, such as Microsoft Visual Studio
        ///   Designer.</remarks>
        internal AEAcknowledgeConditionObserver()
            : this(DefaultClientSelector)
        {
        }

        /// <summary>
        ///   Finalizes and disposes resources associated with this instance
        ///   by returning the client to the shared client pool.</summary>
        ~AEAcknowledgeConditionObserver()
        {
            // After OnCompleted the field is null, so only a client that was never returned goes
            // back to the pool here.
            if (_client != null)
                ReturnClient(_client);
        }

        /// <summary>
        ///   Creates the observer.</summary>
        /// <returns>
        ///   The observer.</returns>
        /// <seealso cref="AENotificationObservable.Create(BriviNex.EasyOpc.AlarmsAndEvents.OperationModel.AEEventsSubscriptionArguments)"/>
        /// <seealso cref="AENotificationObservable.Create(System.Collections.Generic.IEnumerable{BriviNex.EasyOpc.AlarmsAndEvents.OperationModel.AEEventsSubscriptionArguments})"/>
        /// <seealso cref="AENotificationObservable.Create(BriviNex.EasyOpc.ServerDescriptor,AESubscriptionParameters,bool,object)"/>
        /// <seealso cref="AENotificationObservable.Create(string,string,int,AESubscriptionFilter,AEAttributeSetDictionary,bool,bool,object)"/>
        [NotNull]
        public static AEAcknowledgeConditionObserver Create()
        {
            // Every instance built through Create uses DefaultClientSelector.
            return new AEAcknowledgeConditionObserver(DefaultClientSelector);
        }

        /// <inheritdoc/>
        public void OnNext([CanBeNull] AEAcknowledgeConditionArguments value)
        {
            // A null value is rejected before any client is taken from the pool.
            PublicNoContract.RequiresNotNull(value, nameof(value));

            // The lock ensures at most one client is obtained, even when the first OnNext calls
            // race. The first call pays the cost of obtaining it.
            lock (_serialize)
            {
                if (_client == null)
                    _client = ObtainClient();
            }

            // A single value is wrapped in a one-element array, so each OnNext becomes one call to
            // the multiple-condition acknowledgement.
            _client.AcknowledgeMultipleConditions(new[] { value });
        }

        /// <inheritdoc/>
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires", MessageId = "0#")]
        public void OnError(Exception error)
        {
            // The error is not acted on. The client stays held until OnCompleted or finalization.
            Contract.Requires(error != null);
        }

        /// <inheritdoc/>
        public void OnCompleted()
        {
            // OnCompleted shares the same lock as OnNext, so returning the client cannot
            // interleave with obtaining one.
            lock (_serialize)
            {
                if (_client != null)
                {
                    ReturnClient(_client);
                    // Clearing the field keeps a repeated OnCompleted, or the finalizer, from
                    // returning the same client twice. A later OnNext obtains a fresh client.
                    _client = null;
                }
            }
        }

        /// <summary>
        ///   Client for the acknowledgment.</summary>
        [CanBeNull]
        private EasyAEClient _client;

        /// <summary>
        ///   Serializes access to the _client variable.</summary>
        [NotNull]
        private readonly object _serialize;
    }
}
namespace BriviNex.EasyOpc.AlarmsAndEvents.Reactive
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Diagnostics.Contracts;
    using System.Linq;

    #region Using directives

    using BriviNex.EasyOpc.AlarmsAndEvents.Extensions;

    using JetBrains.Annotations;

    #endregion

    /// <summary>
    ///   Subscription of a set of events.</summary>
    internal class AEEventsSubscription : IDisposable
    {
        /// <summary>
        ///   Initializes a new instance of the <see cref="AEEventsSubscription"/> class.</summary>
        /// <param name="reactive">
        ///   Reactive object associated with this subscription.</param>
        /// <param name="client">
        ///   Client.</param>
        /// <param name="observer">
        ///   Observer.</param>
        /// <param name="handles">
        ///   Handles.</param>
        public AEEventsSubscription([NotNull] AEReactive reactive, [NotNull] EasyAEClient client,
            [NotNull] IObserver<EasyAENotificationEventArgs> observer, [NotNull] IEnumerable<int> handles)
        {
            // The handles are stored exactly as given and are passed to the unsubscribe call on
            // Dispose.
            Reactive = reactive;
            Client = client;
            Observer = observer;
            Handles = handles;
        }

        /// <summary>
        ///   Client.</summary>
        [NotNull]
        public EasyAEClient Client
        {
            get; private set;
        }

        /// <summary>
        ///   Handles.</summary>
        [NotNull]
        public IEnumerable<int> Handles
        {
            get; private set;
        }

        /// <summary>
        ///   Observer.</summary>
        [NotNull]
        public IObserver<EasyAENotificationEventArgs> Observer
        {
            get; private set;
        }

        /// <summary>
        ///   Reactive.</summary>
        [NotNull]
        public AEReactive Reactive
        {
            get; private set;
        }

        /// <summary>
        ///   Finalizes and disposes resources associated with this instance
        ///   by returning the client to the shared client pool.</summary>
        ~AEEventsSubscription()
        {
            // An undisposed token still releases its handles and client when it is collected, but
            // OnCompleted then runs on the finalizer thread.
            Dispose(false);
        }

        /// <summary>
        ///   Performs application-defined tasks associated with freeing,
        ///   releasing, or resetting unmanaged resources.</summary>
        public void Dispose()
        {
            Dispose(true);
            // Cleanup has already run at this point, so the finalizer is suppressed and does not
            // repeat it on collection.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        ///   Performs application-defined tasks associated with freeing,
        ///   releasing, or resetting unmanaged resources.</summary>
        /// <param name="disposing">
        ///   Specifies whether to perform all cleanup or only that which
        ///   can be made by a garbage collector finalizer.</param>
        /// <remarks>
        ///   This method gets called by a public <see cref="Dispose()"/>
        ///   method and by the finalizer.</remarks>
        protected virtual void Dispose(bool disposing)
        {
            // The flag makes any Dispose call after the first one do nothing, so the handles are
            // unsubscribed, the client is returned and OnCompleted is raised at most once. The
            // disposing argument is not consulted, so the finalizer path does the same full
            // cleanup.
            if (! _disposed)
            {
                // Set first, so that a step that throws is not repeated by a later call, which
                // would hand the client back to the pool twice.
                _disposed = true;

                // Unsubscribing comes before the client goes back to the pool, so the pooled
                // client never carries this subscription's handles to its next user. The observer
                // is completed only after both steps, so it gets no OnCompleted while the
                // subscription is still live.
                Client.UnsubscribeMultipleEvents(Handles);
                Reactive.ReturnClient(Client);
                Observer.OnCompleted();
            }
        }

        /// <summary>
        ///   Disposed flag.</summary>
        private bool _disposed;
    }

    /// <summary>
    ///   The observable object for notifications from all specified subscriptions.</summary>
    /// <remarks>
    ///   This is a Reactive Framework (Rx, .NET 4.0) observable.
    ///   The idea is to use this component instead of using the <see cref="EasyAEClient"/>
    ///   "active" mode directly.
    ///   It is safe and convenient, as you do not need to manage
    ///   the client instance for the server you are using on your own, you do not need to
    ///   deal with specifics of how the "active" mode works, and the right client instance
    ///   is automatically selected for you.
    ///   Not a part of OPC Specification.</remarks>
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class AENotificationObservable: AEReactive,
        IObservable<EasyAENotificationEventArgs>
    {
        /// <summary>
        ///   Initializes a new instance of the <see cref="AENotificationObservable"/> class.</summary>
        /// <param name="clientSelector">
        ///   The client selector.</param>
        /// <param name="arguments">
        ///   The arguments.</param>
        /// <remarks>
        ///   Instead, the usage pattern is to call
        ///   the <see cref="Create(BriviNex.EasyOpc.AlarmsAndEvents.OperationModel.AEEventsSubscriptionArguments)"/>
        ///   or a similar method to create the observable instance dynamically.
        ///   Instantiation by a constructor is typically used only by environments
        ///   that call parameter-less constructors, such as Microsoft Visual Studio
        ///   Designer.</remarks>
        public AENotificationObservable([NotNull] EasyAEClientSelector clientSelector,
            [NotNull] IEnumerable<AEEventsSubscriptionArguments> arguments)
            : base(clientSelector)
        {
            Contract.Requires<ArgumentNullException>(clientSelector != null, nameof(clientSelector));
            Contract.Requires<ArgumentNullException>(arguments != null, nameof(arguments));
            // The null test short-circuits, so ForAll never enumerates a null sequence. The null
            // case is left to the ArgumentNullException check above.
            Contract.Requires(arguments == null || Contract.ForAll(arguments, args => args != null));

            // The sequence is copied into a list once, so later changes to the caller's enumerable
            // do not change what Subscribe uses. Items added to Arguments afterwards do affect
            // subsequent Subscribe calls.
            Arguments = new System.Collections.ObjectModel.Collection<AEEventsSubscriptionArguments>(
                arguments.ToList());
        }

        /// <summary>
        ///   Initializes a new instance of the <see cref="AENotificationObservable"/> class.
        ///   Use <see cref="Create(System.Collections.Generic.IEnumerable{BriviNex.EasyOpc.AlarmsAndEvents.OperationModel.AEEventsSubscriptionArguments})"/>
        ///   instead.</summary>
        /// <remarks>
        ///   The usage pattern is to call
        ///   the <see cref="Create(System.Collections.Generic.IEnumerable{BriviNex.EasyOpc.AlarmsAndEvents.OperationModel.AEEventsSubscriptionArguments})"/> method
        ///   or a similar method to create the observable instance dynamically.
        ///   Instantiation by a constructor is typically used only by environments
        ///   that call parameter-less constructors, such as Microsoft Visual Studio
        ///   Designer.</remarks>
        internal AENotificationObservable()
            : this(DefaultClientSelector, Enumerable.Empty<AEEventsSubscriptionArguments>())
        {
        }

        /// <summary>
        ///   Creates the observable.</summary>
        /// <param name="args">
        ///   The arguments.</param>
        /// <returns>
        ///   The observable.</returns>
        [NotNull]
        public static AENotificationObservable Create([NotNull] AEEventsSubscriptionArguments args)
        {
            Contract.Requires<ArgumentNullException>(args != null, nameof(args));

            // The single-argument overloads all funnel into the collection overload, producing an
            // Arguments collection with one element.
            var observable = Create(new[] { args });
            return observable;
        }

        /// <summary>
        ///   Creates the observable.</summary>
        /// <param name="arguments">
        ///   The arguments.</param>
        /// <returns>
        ///   The observable.</returns>
        [NotNull]
        public static AENotificationObservable Create([NotNull] IEnumerable<AEEventsSubscriptionArguments> arguments)
        {
            Contract.Requires<ArgumentNullException>(arguments != null, nameof(arguments));
            // Every element must be non-null, because each one is turned into subscription
            // arguments when Subscribe runs.
            Contract.Requires(arguments == null || Contract.ForAll(arguments, args => args != null));

            // The caller's sequence is enumerated inside the constructor, which copies it.
            return new AENotificationObservable(DefaultClientSelector, arguments);
        }

        /// <summary>
        ///   Creates the observable.</summary>
        /// <param name="serverDescriptor">
        ///   The server descriptor.</param>
        /// <param name="subscriptionParameters">
        ///   The subscription parameters.</param>
        /// <param name="refreshWhenActive">
        ///   When true, <c>Refresh</c> method will be called upon activation of the subscription
        ///   (<c>SetActive</c> OPC method called when "active=true" and previously "active=false").
        ///   This behavior conforms to the OPC AE specification.</param>
        /// <param name="state">
        ///   The arbitrary object that may be used to identify the client (e.g. in the
        ///   notification callback.</param>
        /// <returns>
        ///   The observable.</returns>
        /// <remarks>
        ///   This overload is suitable when you want to create the subscription with just one
        ///   group (corresponding with one AE Subscription object on the OPC server).
        ///   </remarks>
        [NotNull]
        [SuppressMessage("Microsoft.Design", "CA1026:DefaultParametersShouldNotBeUsed")]
        public static AENotificationObservable Create(
            [NotNull] ServerDescriptor serverDescriptor,
            [NotNull] AESubscriptionParameters subscriptionParameters,
            bool refreshWhenActive = true, [CanBeNull] object state = null)
        {
            Contract.Requires<ArgumentNullException>(serverDescriptor != null, nameof(serverDescriptor));
            Contract.Requires<ArgumentNullException>(subscriptionParameters != null, nameof(subscriptionParameters));

            // The server descriptor and subscription parameters are combined into one arguments
            // object, giving a single subscription.
            return Create(new AEEventsSubscriptionArguments(serverDescriptor, subscriptionParameters,
                refreshWhenActive, state));
        }

        /// <summary>
        ///   Factory method: Creates the observable.</summary>
        /// <param name="machineName">
        ///   Name of the machine where the server resides.</param>
        /// <param name="serverClass">
        ///   Class of the server; if empty, <paramref name="machineName"/> is treated as a URL string instead.</param>
        /// <param name="notificationRate">
        ///   The minimum duration between two successive notification callbacks.</param>
        /// <param name="filter">
        ///   The subscription filter.</param>
        /// <param name="returnedAttributesByCategory">
        ///   The returned attributes by category.</param>
        /// <param name="active">
        ///   When set to true, the subscription will be active.</param>
        /// <param name="refreshWhenActive">
        ///   When true, <c>Refresh</c> method will be called upon activation of the subscription
        ///   (<c>SetActive</c> OPC method called when "active=true" and previously "active=false").
        ///   This behavior conforms to the OPC AE specification.</param>
        /// <param name="state">
        ///   The arbitrary object that may be used to identify the client (e.g. in the
        ///   notification callback.</param>
        /// <returns>
        ///   The observable.</returns>
        /// <remarks>
        ///   This overload is suitable when you want to create the subscription with just one
        ///   group (corresponding with one AE Subscription object on the OPC server).
        ///   This method is equivalent to
        ///   <see cref="Create(BriviNex.EasyOpc.ServerDescriptor,AESubscriptionParameters,bool,object)"/>,
        ///   but specifies things in a different way.</remarks>
        [NotNull]
        [SuppressMessage("Microsoft.Design", "CA1026:DefaultParametersShouldNotBeUsed")]
        public static AENotificationObservable Create(
            [NotNull] string machineName, [NotNull] string serverClass,
            int notificationRate, [NotNull] AESubscriptionFilter filter,
            [NotNull] AEAttributeSetDictionary returnedAttributesByCategory,
            bool active = true, bool refreshWhenActive = true, [CanBeNull] object state = null)
        {
            Contract.Requires<ArgumentNullException>(machineName != null, nameof(machineName));
            Contract.Requires<ArgumentNullException>(serverClass != null, nameof(serverClass));
            // An invalid rate fails here as ArgumentOutOfRangeException, before any arguments
            // object is built.
            Contract.Requires<ArgumentOutOfRangeException>(AEUtilities.IsValidNotificationRate(notificationRate), nameof(notificationRate));
            Contract.Requires<ArgumentNullException>(filter != null, nameof(filter));
            Contract.Requires<ArgumentNullException>(returnedAttributesByCategory != null, nameof(returnedAttributesByCategory));

            // The argument order passed to the constructor differs from this method's parameter
            // order, with state placed fourth.
            return Create(new AEEventsSubscriptionArguments(machineName, serverClass,
                notificationRate, state, filter, returnedAttributesByCategory, active, refreshWhenActive));
        }

        /// <summary>
        ///   The OPC events to be observed.</summary>
        [Description("The OPC events to be observed.")]
        [NotNull]
        public System.Collections.ObjectModel.Collection<AEEventsSubscriptionArguments> Arguments
        {
            get; private set;
        }

        /// <summary>
        ///   Subscribe the specified notification observer.</summary>
        /// <param name="observer">
        ///   The observer.</param>
        ///   <returns>
        ///   Subscription token, which can be used to terminate the subscription (unsubscribe).
        ///   </returns>
        [NotNull]
        [SuppressMessage("Microsoft.Reliability", "CA2000")]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        public IDisposable Subscribe([NotNull] IObserver<EasyAENotificationEventArgs> observer)
        {
            // A null observer is rejected before any client is obtained.
            Contract.Requires(observer != null);

            // Select is lazy, so nothing is built until ToArray below. Each entry gets a callback
            // bound to this particular observer, so every Subscribe call produces its own set of
            // arguments.
            var easyArgumentsList = Arguments.Select(
                args => CreateEventsSubscriptionArguments(observer, args));

            // Every Subscribe call takes its own client from the pool. The returned token owns it
            // and hands it back on Dispose.
            var client = ObtainClient();

            // We need to guard the subscription, as allocation of client succeeded.
            try
            {
                // ToArray runs the projection once, after the client has been obtained. With an
                // empty Arguments collection, an empty array is passed and no events are
                // subscribed.
                int[] handles = client.SubscribeMultipleEvents(easyArgumentsList.ToArray());
                // The token takes ownership of the client, the observer and the returned handles,
                // so disposing it undoes exactly this call.
                return new AEEventsSubscription(this, client, observer, handles);
            }
            catch (Exception)
            {
                // On any failure the client is handed back here, because no token exists yet that
                // could return it.
                ReturnClient(client);

                // A bare throw keeps the original exception and its stack trace for the caller.
                throw;
            }
        }

        /// <summary>
        ///   Creates the events subscription arguments for multiple subscription.</summary>
        /// <param name="observer">
        ///   Observer.</param>
        /// <param name="eventsSubscriptionArguments">
        ///   Events subscription arguments.</param>
        [NotNull]
        [SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures")]
        protected virtual EasyAEEventsSubscriptionArguments CreateEventsSubscriptionArguments([NotNull] IObserver<EasyAENotificationEventArgs> observer,
            [NotNull] AEEventsSubscriptionArguments eventsSubscriptionArguments)
        {
            Contract.Requires<ArgumentNullException>(observer != null, nameof(observer));
            Contract.Requires<ArgumentNullException>(eventsSubscriptionArguments != null, nameof(eventsSubscriptionArguments));

            // The sender is dropped and only the event args are forwarded. Notifications reach the
            // observer on whatever thread the client raises them.
            var easyArguments = new EasyAEEventsSubscriptionArguments(
                eventsSubscriptionArguments, (s, e) => observer.OnNext(e));

            return easyArguments;
        }

        /// <summary>
        ///   Determines whether the arguments should be serialized.</summary>
        /// <returns>
        ///   True if the property should be serialized.</returns>
        private bool ShouldSerializeArguments()
        {
            // Follows the designer ShouldSerialize convention: an empty collection, such as the
            // one left by the parameterless constructor, is not written out.
            return Arguments.Count != 0;
        }
    }
}
namespace BriviNex.EasyOpc.AlarmsAndEvents.Reactive
{
    // ----------------------------------------------------------------------------
    // OPC Alarms and Events reactive namespace documentation
    // ----------------------------------------------------------------------------

    /// <summary>
    ///   Documentation-only class.</summary>
    /// <remarks>
    ///   The namespace contains reactive components of the BriviNex Client API.</remarks>
    internal class NamespaceDoc
    {
    }
}
