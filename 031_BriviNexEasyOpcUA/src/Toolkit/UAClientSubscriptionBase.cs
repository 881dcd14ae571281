using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;
using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Collections.Generic;
using BriviNex.BaseLib.Collections.Generic.Extensions;
using BriviNex.BaseLib.Collections.ThreadSafe;
using BriviNex.BaseLib.Diagnostics;
using BriviNex.BaseLib.Testing;
using BriviNex.BaseLib.Threading;
using BriviNex.EasyOpc.UA.Engine;
using BriviNex.EasyOpc.UA.Sdk.Shims;
using BriviNex.EasyOpc.UA.Toolkit.Diagnostics;
using Opc.Ua;
using Opc.Ua.Client;
using Session = Opc.Ua.Client.Session;

// ReSharper disable UseNameofExpression, MUST NOT, for .NET 3.5 compatibility
// ReSharper disable PassRefTypesAsReadonly, IN is more appropriate in new headers, but might be a breaking change in existing headers

namespace BriviNex.EasyOpc.UA.Toolkit
{
    /// <summary>
    /// Client subscriptions: user-wrapper class for the OPC UA subscription.
    /// </summary>
    [CLSCompliant(false)]
    [ComVisible(false)]
    [SecuritySafeCritical]
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    public class UAClientSubscriptionBase : UASubscription, IDisposable
    {
        #region Disposable pattern

        [SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposableCorrectly")]
        ~UAClientSubscriptionBase()
        {
            // The finalizer passes false, so only unmanaged cleanup may happen on this path.
            Dispose(false);
        }

        #endregion

        #region Construction

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="subscriptionParameters">Subscription parameters.</param>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UAClientSubscriptionBase([NotNull] UASubscriptionParameters subscriptionParameters)
            : base(subscriptionParameters)
        {
            Contract.Requires<ArgumentNullException>(subscriptionParameters != null);

            _sdkPublishStatusChangedRegion = new InterlockedExecutionRegion();

            // A virtual call from the constructor: an override runs before the derived class's
            // constructor body, so it must not rely on fields that body sets.
            _subscriptionState = CreateClientSubscriptionState();

            // The default parameters apply until a caller replaces them; null is rejected.
            ClientSubscriptionParameters = UAClientSubscriptionParameters.Default;

            SubscriptionWarnings = new List<Exception>();

            // The locker is created last and receives this fully set-up instance.
            Locker = new UAClientSubscriptionLocker(this);
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Client session associated with this subscription.
        /// </summary>
        [CanBeNull]
        public UAClientSession ClientSession
        {
            get
            {
                return _clientSession;
            }
            private set
            {
                // The change hook runs only when the reference actually changes.
                UAClientSession oldValue = _clientSession;
                _clientSession = value;
                if (_clientSession != oldValue)
                    OnClientSessionChange(oldValue);
            }
        }

        /// <summary>
        /// Subscription parameters.
        /// </summary>
        [NotNull, InvalidValue(null, typeof(ArgumentNullException))]
        public UAClientSubscriptionParameters ClientSubscriptionParameters
        {
            get
            {
                return _clientSubscriptionParameters;
            }
            set
            {
                Contract.Requires(value != null);

                _clientSubscriptionParameters = value;
            }
        }

        /// <summary>
        /// Exception the subscription is in.
        /// </summary>
        [CanBeNull]
        public Exception SubscriptionException
        {
            get
            {
                return _subscriptionState.Exception;
            }
            private set
            {
                Exception oldValue;
                // The change handler runs inside the lock, so monitored items receive exception
                // changes one at a time.
                lock (_subscriptionState)
                {
                    oldValue = _subscriptionState.Exception;
                    _subscriptionState.Exception = value;

                    // Setting the same exception again notifies nobody.
                    if (_subscriptionState.Exception != oldValue)
                        OnSubscriptionExceptionChange(oldValue);
                }
            }
        }

        /// <summary>
        /// Represents warning based on revised values of publishing intervals, counts, lifetime etc.
        /// </summary>
        [NotNull, InvalidValue(null, typeof(ArgumentNullException))]
        [SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
        public List<Exception> SubscriptionWarnings { get; private set; }

        #endregion

        #region Public Methods

        /// <summary>
        /// Establish connection to the server and create a subscription in the OPC UA server and all its monitored items.
        /// </summary>
        public void Connect()
        {
            // If an SDK subscription already exists, Connect returns without doing anything.
            Contract.Requires<InvalidOperationException>(Session != null);

            // We need to get exclusive access to the surrounding session, because anyone could access a subscription.
            lock (Session.Serialize)
            {
                // We get here also if connection is silently terminated automatically by the server.
                if (GetSdkSubscription() != null)
                    return;
                // Connect.
                InternalConnect();
            }
        }

        /// <summary>
        /// Disconnects from the OPC UA server but preserves the UA session.
        /// </summary>
        public void ExternalDisconnect()
        {
            Contract.Requires<InvalidOperationException>(Session != null);

            // We need to get exclusive access to the surrounding session, because anyone could access a subscription.
            lock (Session.Serialize)
            {
                // True also removes the SDK subscription from the SDK session. The exception is
                // cleared afterwards so the disconnected state shows no error.
                DisconnectWait(true);
                SubscriptionException = null;
            }
        }

        /// <summary>
        /// Perform application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Find a monitored item defined by a predicate.
        /// </summary>
        /// <param name="predicate">The predicate specifying which monitored item to find.</param>
        /// <returns>The client monitored item, if found, or <c>null</c> otherwise.</returns>
        [CanBeNull]
        [SuppressMessage("Microsoft.Design", "CA1061:DoNotHideBaseClassMethods")]
        public UAClientMonitoredItem FindMonitoredItem([NotNull] Func<UAClientMonitoredItem, bool> predicate)
        {
            Contract.Requires<ArgumentNullException>(predicate != null);

            // Every monitored item of this subscription must be a UAClientMonitoredItem; the cast
            // throws otherwise. ClientMonitoredItemSet relies on the same rule.
            return (UAClientMonitoredItem)base
                .FindMonitoredItem(monitoredItem => predicate((UAClientMonitoredItem)monitoredItem));
        }

        /// <summary>
        /// Forces the system to (re)try whatever it is that has a high degree of probability of
        /// recovering the connection.
        /// </summary>
        public void ForceRetrial()
        {
            Contract.Requires<InvalidOperationException>(Session != null);

            // We need to get exclusive access to the surrounding session, because anyone could access a subscription.
            lock (Session.Serialize)
            {
                // The subscription state is told to retry first, then every monitored item.
                _subscriptionState.ForceRetrial();
                // ReSharper disable ConstantNullCoalescingCondition
                // ReSharper disable ConstantConditionalAccessQualifier
                // ReSharper disable ConstantNullCoalescingCondition
                foreach (UAClientMonitoredItem monitoredItem in ClientMonitoredItemSet)
                    monitoredItem.ForceRetrial();
                // ReSharper restore ConstantNullCoalescingCondition
                // ReSharper restore ConstantConditionalAccessQualifier
                // ReSharper restore ConstantNullCoalescingCondition
            }
        }

        /// <summary>
        /// Locks the monitored items of this subscription for updates, to allow multiple updates of monitored items
        /// to be sent in parallel.
        /// </summary>
        /// <remarks>
        /// <para>After you call this method, you can add, remove or modify the monitored items, without immediately
        /// sending the requests to the OPC UA server. Instead of sending the request to the OPC UA server, the requests
        /// are temporarily stored in a &quot;lock&quot;. You must eventually call the
        /// <see cref="UnlockMonitoredItems"/> method, which releases the lock and sends the request to the server.</para>
        /// <para>Locks may be nested, in such a case you need to match calls to <see cref="LockMonitoredItems"/> and
        /// <see cref="UnlockMonitoredItems"/>. In practice, it is a good idea to write the call to
        /// <see cref="UnlockMonitoredItems"/> within the <c>finally</c> block.</para>
        /// </remarks>
        public void LockMonitoredItems()
        {
            Locker.Lock();
        }

        /// <summary>
        /// Unlocks the monitored items of this subscription, previously locked with a call to
        /// <see cref="LockMonitoredItems"/>.
        /// </summary>
        public void UnlockMonitoredItems()
        {
            Locker.Unlock();
        }

        #endregion

        #region Protected Properties

        /// <summary>
        /// Gets an enumerable of the UA client monitored items that are current within this subscription.
        /// </summary>
        [NotNull]
        protected internal IEnumerable<UAClientMonitoredItem> ClientMonitoredItemSet
        {
            get
            {
                // ReSharper disable once RedundantEnumerableCastCall
                return MonitoredItemSet.Cast<UAClientMonitoredItem>();
            }
        }

        /// <summary>
        /// Value that changes with OnClientSessionChange.
        /// </summary>
        [CanBeNull]
        protected internal UAClientSession InternalClientSession { get; private set; }

        /// <summary>
        /// Locks the subscription for deferred updates.
        /// </summary>
        [NotNull]
        protected UAClientSubscriptionLocker Locker { get; private set; }

        /// <summary>
        /// The SDK session associated with the subscription.
        /// </summary>
        [CanBeNull]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [CLSCompliant(false)]
        protected Session SdkSession { get; private set; }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Make changes required after a monitored item had been added.
        /// </summary>
        /// <param name="monitoredItem">The monitored item that has been added.</param> 
        [SecuritySafeCritical]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        protected override void AfterMonitoredItemAdded([NotNull] UAMonitoredItem monitoredItem)
        {
            Contract.Requires<ArgumentNullException>(monitoredItem != null);
            // Callers must hold serialization before adding items.
            Contract.Requires<InvalidOperationException>(IsSerialized());

            base.AfterMonitoredItemAdded(monitoredItem);

            // Without a session the item is only recorded; it is created on the server at the next
            // connect.
            if (Session == null)
                return;

            // ReSharper disable once JoinDeclarationAndInitializer
            UAClientMonitoredItem clientMonitoredItem;
            clientMonitoredItem = (UAClientMonitoredItem)monitoredItem;
            // ReSharper disable once SuspiciousTypeConversion.Global
            lock (Session.Serialize)
            {
                SubscriptionShim sdkSubscription = GetSdkSubscription();
                // A new item gets the current revised publishing interval only when an SDK
                // subscription exists.
                if (sdkSubscription != null)
                    clientMonitoredItem.SubscriptionPublishingInterval = sdkSubscription.CurrentPublishingInterval;
            }
        }

        /// <summary>
        /// Creates an instance of a client subscription state object.
        /// </summary>
        /// <returns>The client subscription state object.</returns>
        [NotNull]
        protected virtual UAClientSubscriptionState CreateClientSubscriptionState()
        {
            return new UAClientSubscriptionState(this);
        }

        /// <summary>
        /// Releases the unmanaged resources used by the <see cref="UAClientSubscriptionBase" />
        /// and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to
        /// release only unmanaged resources.</param>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        /// <summary>
        /// Performs the connect.
        /// </summary>
        protected virtual void InternalConnect()
        {
            // Cleared before reconnecting, so the next stop reported by the new SDK subscription
            // counts as a change.
            _publishingStopped = false;

            // Captured before creating the SDK subscription, because count adjustment and the
            // revised-value checks read InternalClientSession.
            InternalClientSession = ClientSession;

            // Sanity check
            UASessionRecord sessionRecord = ClientSession.GetSessionRecord();
            // Without a session record nothing is created. Warnings are cleared and the reason
            // becomes the subscription exception.
            if (sessionRecord == null)
            {
                SubscriptionWarnings.Clear();
                SubscriptionException = UAClientEngineException.Create(UAClientEngineStatusCode.SubscriptionHasNoSessionRecord);
                return;
            }

            // Create the SDK subscription
            Session sdkSession = sessionRecord.SdkSession;
            SdkSession = sdkSession;
            ToolkitSubscription toolkitSubscription;
            List<Exception> warnings;
            Exception exception = CreateAndAddToSdkSession(sdkSession, out toolkitSubscription, out warnings);
            // If this operation fails, SDK subscription object is destroyed, reset variables.
            if (exception != null)
            {
                // Failure leaves no SDK subscription and no SDK session recorded, so Connect will
                // try again later.
                SubscriptionWarnings.Clear();
                SubscriptionException = exception;
                SdkSession = null;
                return;
            }

            // Must come before PerformSdkSubscriptionChanges, which reads GetSdkSubscription. It
            // also pushes the revised publishing interval to the existing items.
            SetSdkSubscription(toolkitSubscription);
            SubscriptionWarnings = warnings;

            // All current monitored items are (re)created, in chunks of at most 500.
            PerformSdkSubscriptionChanges(null, null, ClientMonitoredItemSet);

            // The exception is cleared only after the items were sent, so monitored items are
            // notified after they have been recreated.
            SubscriptionException = null;
        }

        /// <summary>
        /// Creates an SDK subscription based on specified subscription template.
        /// </summary>
        /// <param name="sdkSubscriptionTemplate">SDK subscription template.</param>
        /// <returns>New SDK subscription object.</returns>
        [NotNull, CLSCompliant(false)]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        protected virtual ToolkitSubscription NewSdkSubscription([NotNull] Subscription sdkSubscriptionTemplate)
        {
            Contract.Requires<ArgumentNullException>(sdkSubscriptionTemplate != null);

            Subscription sdkTemp = null;
            // If anything fails here, the SDK subscription object is not used; destroy it.
            try
            {
                Exception exception = UAEngineBase.PerformSdkAction(
                    UASdkCallType.Target,
                    "ObjectFactory.NewSubscription2",
                    () =>
                        sdkTemp = ObjectFactory.NewSubscription2(
                            sdkSubscriptionTemplate,
                            false));
                if (exception != null)
                    throw exception;
                // The cast and back-reference assignment are inside the try, so a failure in
                // either disposes the new object before rethrowing.
                var result = (ToolkitSubscription)sdkTemp;
                // The back-reference links the SDK object to this client subscription.
                result.ClientSubscription = this;
                return result;
            }
            catch (Exception)
            {
                if (sdkTemp != null)
                    sdkTemp.Dispose();

                throw;
            }
        }

        /// <summary>
        /// Called after the <see cref="ClientSession"/> property changes.
        /// </summary>
        /// <param name="oldValue">The property value before it was changed.</param>
        protected virtual void OnClientSessionChange([CanBeNull] UAClientSession oldValue)
        {
            // Nothing to do.
        }

        /// <summary>
        /// Called after the <see cref="PublishingStopped"/> property changes.
        /// </summary>
        /// <param name="oldValue">The property value before it was changed.</param>
        protected virtual void OnPublishingStoppedChange(bool oldValue)
        {
            // Requires a client session; the exception created below reads its endpoint.
            Contract.Requires<InvalidOperationException>(ClientSession != null, "ClientSession must not be null in OnPublishingStoppedChange.");

            // Tick counts of the stop and recovery moments feed the recovery interval logged
            // later.
            int currentTick = Environment.TickCount;
            double overdueTime = 0;
            if (_publishingStopped)
            {
                _publishingStoppedTick = currentTick;
                // Milliseconds since the last notification. It stays 0 when publishing recovers.
                overdueTime = (DateTime.UtcNow - _sdkSubscription.LastNotificationTime).TotalMilliseconds;
            }
            else
            {
                _publishingRecoveredTick = currentTick;
            }

            uint subscriptionId = _sdkSubscription.Id;

            // Raise engine events
            UAClientSession clientSession = InternalClientSession;
            if (clientSession != null)
            {
                int connectSequenceNumber = clientSession.ConnectSequenceNumber;
                string sessionEndpointAddress = clientSession.EndpointDescriptor.UrlString;
                if (PublishingStopped)
                {
                    int count = clientSession.Counters.Increment("PublishingStopped");
                    if (count <= 1)
                    {
                        UAEngineEventSource.Log.PublishingStopped(
                            connectSequenceNumber,
                            sessionEndpointAddress,
                            subscriptionId,
                            overdueTime,
                            _sdkSubscription.CurrentKeepAliveCount,
                            _sdkSubscription.CurrentPublishingInterval);
                    }
                }
                else
                {
                    int count = clientSession.Counters.Increment("PublishingRecovered");
                    if (count <= 1)
                    {
                        // The interval from the last recorded stop to this recovery.
                        int interval = TimePlus.IntervalBetween(_publishingStoppedTick, _publishingRecoveredTick);
                        UAEngineEventSource.Log.PublishingRecovered(
                            connectSequenceNumber,
                            sessionEndpointAddress,
                            subscriptionId,
                            interval);
                    }
                }
                // notify sessions, clients might be watching
                clientSession.SubscriptionPublishingStoppedChanged(this, oldValue);
            }

            // Only a stop sets the subscription exception; a recovery does not clear it here.
            if (PublishingStopped)
            {
                SubscriptionException = UAClientEngineException.Create(
                    UAClientEngineStatusCode.SubscriptionNotPublishing,
                    null,
                    ClientSession.EndpointDescriptor.UrlString,
                    subscriptionId,
                    overdueTime,
                    _sdkSubscription.CurrentKeepAliveCount,
                    _sdkSubscription.CurrentPublishingInterval);
            }
        }

        /// <summary>
        /// Called after the <see cref="Session"/> property changes.
        /// </summary>
        /// <param name="oldValue">The property value before it was changed.</param>
        [SecuritySafeCritical]
        protected override void OnSessionChange([CanBeNull] UASession oldValue)
        {
            base.OnSessionChange(oldValue);
            ClientSession = (UAClientSession)Session;
        }

        /// <summary>
        /// Called after the <see cref="SubscriptionException"/> property changes.
        /// </summary>
        /// <param name="oldValue">The property value before it was changed.</param>
        protected virtual void OnSubscriptionExceptionChange([CanBeNull] Exception oldValue)
        {
            // Redistribute to listening monitored items
            foreach (UAClientMonitoredItem clientMonitoredItem in ClientMonitoredItemSet)
            {
                // Every monitored item gets the new value, including null when the exception is
                // cleared.
                clientMonitoredItem.SubscriptionExceptionChanged(this, SubscriptionException);
            }
        }

        /// <summary>
        /// Set-up SDK subscription according to the properties of this subscription.
        /// </summary>
        /// <param name="sdkSubscription">SDK subscription to be set up.</param>
        /// <param name="warnings">Returns non-fatal exceptions to be recorded as warnings.</param>
        [CLSCompliant(false)]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "1#")]
        protected virtual void SetupSdkSubscription([NotNull] Subscription sdkSubscription, [NotNull] out List<Exception> warnings)
        {
            Contract.Requires<ArgumentNullException>(sdkSubscription != null);

            int publishingInterval = SubscriptionParameters.PublishingInterval;
            byte priority = SubscriptionParameters.Priority;

            // These are published settings, published immediately, not waiting for changes etc.
            sdkSubscription.PublishingInterval = publishingInterval;
            // Publishing interval and priority are set before the counts because
            // SetupSdkSubscriptionCounts derives the counts from the publishing interval.
            sdkSubscription.Priority = priority;

            SetupSdkSubscriptionCounts(sdkSubscription, publishingInterval);

            // Subscribe to 'PublishStatusChanged' event, note that we have already unsubscribed from the template.
            _sdkPublishStatusChangedQueue = new ThreadSafeQueue<UAPublishStatusChangedEntry>(
                ClientSubscriptionParameters.PublishStatusChangedQueueLimit);
            // The queue is replaced and the region reset before the handler is attached, so events
            // from this SDK subscription always find a fresh queue.
            _sdkPublishStatusChangedRegion.Reset();
            sdkSubscription.PublishStatusChanged += Subscription_PublishStatusChanged;

            warnings = new List<Exception>();
            // Checks the value stored back on the SDK subscription. A priority of zero is reported
            // as a warning, not an error.
            if (sdkSubscription.Priority == 0)
            {
                warnings.Add(UAClientEngineException.Create(UAClientEngineStatusCode.SubscriptionPriorityIsZero));
            }
        }

        /// <summary>
        /// Indicates whether the OPC UA server is or is not currently publishing for this subscription.
        /// </summary>
        protected internal bool PublishingStopped
        {
            get
            {
                return _publishingStopped;
            }
            private set
            {
                bool oldValue = _publishingStopped;
                _publishingStopped = value;
                if (_publishingStopped != oldValue)
                    OnPublishingStoppedChange(oldValue);
            }
        }

        /// <summary>
        /// Gets the current SDK subscription object.
        /// </summary>
        /// <returns>The current SDK subscription object.</returns>
        [CLSCompliant(false)]
        [CanBeNull]
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        protected internal SubscriptionShim GetSdkSubscription()
        {
            // When a session exists, callers are expected to hold its serialization lock.
            Contract.Assume((Session == null) || Session.IsSerialized());
            return _sdkSubscription;
        }

        /// <summary>
        /// Performs requested operations (add, remove, modify of monitored items).
        /// </summary>
        /// <param name="itemsToRemove">List of monitored items to remove
        /// (in addition to any marked to remove).</param>
        /// <param name="itemsToModify">List of monitored items to modify
        /// (in addition to any marked for change).</param>
        /// <param name="itemsToAdd">List monitored items to add
        /// (in addition to any marked for add).</param>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Sdk")]
        protected internal void PerformSdkSubscriptionChanges(
            [CanBeNull] IEnumerable<UAClientMonitoredItem> itemsToRemove,
            [CanBeNull] IEnumerable<UAClientMonitoredItem> itemsToModify,
            [CanBeNull] IEnumerable<UAClientMonitoredItem> itemsToAdd)
        {
            Contract.Requires<ArgumentException>((itemsToRemove == null) || Contract.ForAll(itemsToRemove, item => item != null));
            Contract.Requires<ArgumentException>((itemsToModify == null) || Contract.ForAll(itemsToModify, item => item != null));
            Contract.Requires<ArgumentException>((itemsToAdd == null) || Contract.ForAll(itemsToAdd, item => item != null));

            //We need to limit sdk array parameters to 500 elements. Otherwise error raises on some devices.
            const int arrayParameterMaxSize = 500;

            // Each input is enumerated once into an array, which fixes its length and the item set
            // for the rest of the call.
            UAClientMonitoredItem[] sdkItemsToRemove = itemsToRemove == null ? null : itemsToRemove.ToArray();
            UAClientMonitoredItem[] sdkItemsToModify = itemsToModify == null ? null : itemsToModify.ToArray();
            UAClientMonitoredItem[] sdkItemsToAdd = itemsToAdd == null ? null : itemsToAdd.ToArray();

            int sdkItemsToRemoveLength = sdkItemsToRemove == null ? 0 : sdkItemsToRemove.Length;
            int sdkItemsToModifyLength = sdkItemsToModify == null ? 0 : sdkItemsToModify.Length;
            int sdkItemsToAddLength = sdkItemsToAdd == null ? 0 : sdkItemsToAdd.Length;

            //If total number of monitored items we need to change do not exceed the limit, then call InternalPerformSdkSubscriptionChanges() immediately
            //without additional overhead.
            if (sdkItemsToRemoveLength <= arrayParameterMaxSize && sdkItemsToModifyLength <= arrayParameterMaxSize && sdkItemsToAddLength <= arrayParameterMaxSize)
            {
                // The 500 limit applies to each list separately. One call may carry up to 500
                // removals, 500 modifications and 500 additions together.
                InternalPerformSdkSubscriptionChanges(sdkItemsToRemove, sdkItemsToModify, sdkItemsToAdd);
            }
            //Else, we call InternalPerformSdkSubscriptionChanges() repeatedly.
            else
            {
                // When any list is over the limit, every list is sent on its own. Removals go
                // first, then modifications, then additions, one ApplyChanges per chunk. For
                // example, 1200 additions become calls of 500, 500 and 200.
                if (sdkItemsToRemove != null)
                {
                    sdkItemsToRemove.Chunk(arrayParameterMaxSize).ForEach(itemsToRemoveChunk =>
                        InternalPerformSdkSubscriptionChanges(itemsToRemoveChunk, null, null)
                    );
                }
                if (sdkItemsToModify != null)
                {
                    sdkItemsToModify.Chunk(arrayParameterMaxSize).ForEach(itemsToModifyChunk =>
                        InternalPerformSdkSubscriptionChanges(null, itemsToModifyChunk, null)
                    );
                }
                if (sdkItemsToAdd != null)
                {
                    sdkItemsToAdd.Chunk(arrayParameterMaxSize).ForEach(itemsToAddChunk =>
                        InternalPerformSdkSubscriptionChanges(null, null, itemsToAddChunk)
                    );
                }
            }
        }

        #endregion

        #region Internal Methods

        /// <summary>
        /// Disconnects from the OPC UA server.
        /// </summary>
        /// <param name="affectSdkSession">Determines  whether the underlying OPC UA subscription should also be
        /// disconnected from the OPC UA session.</param>
        internal void DisconnectWait(bool affectSdkSession)
        {
            if (GetSdkSubscription() != null)
                InternalDisconnect(affectSdkSession);
        }

        /// <summary>
        /// Reconnector thread function.
        /// </summary>
        /// <param name="millisecondsTimeout">Timeout for acquiring lock.</param>
        internal void Reconnector(int millisecondsTimeout)
        {
            bool lockAcquired = false;
            try
            {
                // Waits at most the given timeout. If the lock is not obtained, this pass does
                // nothing and leaves reconnecting to a later call.
                Monitor.TryEnter(Serialize, millisecondsTimeout, ref lockAcquired);
                if (!lockAcquired)
                    return;
                // A snapshot, so items added or removed during reconnection do not disturb the
                // loop.
                IList<UAClientMonitoredItem> monitoredItems = ClientMonitoredItemSet.ToList();
                if (monitoredItems.Count != 0)
                {
                    // Item reconnections are collected under the lock and sent together by
                    // UnlockMonitoredItems in the finally block.
                    LockMonitoredItems();
                    try
                    {
                        // ReSharper disable ConstantNullCoalescingCondition
                        // ReSharper disable ConstantConditionalAccessQualifier
                        // Reconnect individual monitored items.
                        foreach (UAClientMonitoredItem monitoredItem in monitoredItems)
                            monitoredItem.Reconnector();
                        // ReSharper restore ConstantNullCoalescingCondition
                        // ReSharper restore ConstantConditionalAccessQualifier
                    }
                    finally
                    {
                        UnlockMonitoredItems();
                    }
                }

                // Reconnect the subscription.
                if (_subscriptionState.NeedsReconnectNow())
                    Connect();
            }
            finally
            {
                // Exits only if the lock was taken. The ref flag stays correct even if TryEnter is
                // interrupted.
                if (lockAcquired)
                    Monitor.Exit(Serialize);
            }
        }

        /// <summary>
        /// Called from the underlying subscription in case of SDK status change.
        /// </summary>
        /// <param name="sdkStatusCode">Code reported from the SDK.</param>
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        internal void SdkStatusChange(StatusCode sdkStatusCode)
        {
            // Only bad status codes set the subscription exception; good and uncertain codes are
            // ignored.
            if (StatusCode.IsBad(sdkStatusCode))
            {
                // The exception is built outside the lock so the lock is held only for the
                // assignment.
                Exception subscriptionException = new UAServiceException(sdkStatusCode);
                lock (Serialize)
                {
                    SubscriptionException = subscriptionException;
                }
            }
        }

        internal virtual void SessionExceptionChanged(
            [NotNull] UAClientSessionBase clientSessionBase,
            [CanBeNull] Exception oldValue)
        {
            // Only a non-null session exception is copied. Clearing the session exception leaves
            // the subscription exception unchanged.
            Exception exception = clientSessionBase.SessionException;
            if (exception != null)
                SubscriptionException = exception;
        }

        /// <summary>
        /// Tries performing the requested operations (add, remove, modify of monitored items).
        /// </summary>
        /// <param name="itemsToRemove">List of monitored items to remove
        /// (in addition to any marked to remove).</param>
        /// <param name="itemsToModify">List of monitored items to modify
        /// (in addition to any marked for change).</param>
        /// <param name="itemsToAdd">List monitored items to add
        /// (in addition to any marked for add).</param>
        internal bool TryPerformSdkSubscriptionChanges(
            [CanBeNull] IEnumerable<UAClientMonitoredItem> itemsToRemove,
            [CanBeNull] IEnumerable<UAClientMonitoredItem> itemsToModify,
            [CanBeNull] IEnumerable<UAClientMonitoredItem> itemsToAdd)
        {
            // False when there is no session or no SDK subscription. No request is sent in that
            // case.
            if (Session == null)
                return false;
            lock (Session.Serialize)
            {
                if (GetSdkSubscription() == null)
                    return false;
                PerformSdkSubscriptionChanges(itemsToRemove, itemsToModify, itemsToAdd);
                return true;
            }
        }

        #endregion

        #region Private Static Methods

        [CanBeNull]
        private static Exception ApplySdkSubscriptionChanges([NotNull] SubscriptionShim sdkSubscription)
        {
            return UAEngineBase.PerformSdkAction(
                UASdkCallType.Target,
                "Subscription.ApplyChanges",
                new Action(sdkSubscription.ApplyChanges));
        }

        private static void ResetMonitoredItemsAttributesModified([NotNull] IEnumerable<UAClientMonitoredItem> monitoredItems)
        {
            foreach (UAClientMonitoredItem monitoredItem in monitoredItems)
            {
                monitoredItem.ResetAttributesModified();
            }
        }

        private static void UpdateMonitoredItemsException([NotNull] IEnumerable<UAClientMonitoredItem> monitoredItems)
        {
            foreach (UAClientMonitoredItem monitoredItem in monitoredItems)
            {
                monitoredItem.UpdateException();
            }
        }

        #endregion

        #region Private Methods

        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        private bool AddMonitoredItemsToSdkSubscription([NotNull] IEnumerable<UAClientMonitoredItem> clientMonitoredItemEnumerable)
        {
            SubscriptionShim sdkSubscription = GetSdkSubscription();
            UAClientMonitoredItem[] clientMonitoredItemArray = clientMonitoredItemEnumerable.ToArray();
            int count = clientMonitoredItemArray.Length;
            var nodeDescriptorArray = new UANodeDescriptor[count];
            for (int i = 0; i < count; i++)
            {
                UAClientMonitoredItem clientMonitoredItem = clientMonitoredItemArray[i];
                UANodeDescriptor nodeDescriptor = clientMonitoredItem.MonitoringEntry.NodeDescriptor;
                nodeDescriptorArray[i] = nodeDescriptor;
            }

            Exception[] exceptionArray;
            NodeId[] sdkNodeIdArray;
            List<Exception>[] warningsArray;
            // Node descriptors are resolved in one batch. Index i matches across the item,
            // exception, node id and warnings arrays.
            ClientSession.ResolveNodeDescriptorArray(nodeDescriptorArray, out exceptionArray, out sdkNodeIdArray, out warningsArray);
            NodeId[] arrayToCheckForNull = sdkNodeIdArray;
            Contract.Assume(Contract.ForAll(arrayToCheckForNull, id => id != null));

            var sdkMonitoredItemEnumerable = new List<UAClientMonitoredItem>();
            for (int i = 0; i < count; i++)
            {
                UAClientMonitoredItem clientMonitoredItem = clientMonitoredItemArray[i];
                Exception exception = exceptionArray[i];
                // An item whose node cannot be resolved keeps the resolution exception, has no
                // node id, and is not created in the SDK subscription.
                if (exception != null)
                {
                    clientMonitoredItem.MonitoredItemException = exception;
                    clientMonitoredItem.SdkNodeId = null;
                }
                else
                {
                    NodeId sdkNodeId = sdkNodeIdArray[i];

                    clientMonitoredItem.MonitoredItemException = null;
                    clientMonitoredItem.SdkNodeId = sdkNodeId;

                    sdkMonitoredItemEnumerable.Add(clientMonitoredItem);
                }
            }

            bool result = false;
            foreach (UAClientMonitoredItem clientMonitoredItem in sdkMonitoredItemEnumerable)
            {
                clientMonitoredItem.CreateAndAddToSdkSubscription(sdkSubscription);
                result = true;
            }
            // False when the input is empty or no node resolved, so no ApplyChanges follows.
            return result;
        }

        /// <summary>
        /// Adjust the counts in the SDK subscription with respect to the server determined maximum counts, if needed.
        /// </summary>
        /// <param name="sdkSubscription">SDK subscription, in the state where the publishing counts have already
        /// been accepted by the server.</param>
        /// <param name="maxKeepAliveCount">Maximum for keep-alive count.</param>
        /// <param name="maxLifetimeCount">Maximum for lifetime count.</param>
        private void AdjustSdkCounts(
            [NotNull] Subscription sdkSubscription,
            uint maxKeepAliveCount,
            uint maxLifetimeCount)
        {
            uint keepAliveCount = sdkSubscription.KeepAliveCount;
            uint lifetimeCount = sdkSubscription.LifetimeCount;

            uint minAssumedKeepAliveCount = 0;
            uint maxAssumedKeepAliveCount = 0;
            // Determine min and max KeepAlive count based on assumptions about the server configuration.
            if (sdkSubscription.KeepAliveCount != 0)
            {
                // The keep-alive ceiling leaves room for a lifetime of at least three keep-alive
                // periods. For example, maxKeepAlive = uint.MaxValue and maxLifetime = 3600 give
                // 1200.
                minAssumedKeepAliveCount = Math.Min(maxLifetimeCount / 3, maxKeepAliveCount);
                // 3L keeps the triple of uint.MaxValue from wrapping. The result is at most
                // maxLifetimeCount, so the cast back to uint is lossless.
                maxAssumedKeepAliveCount = (uint)Math.Min(maxKeepAliveCount * 3L, maxLifetimeCount);
            }

            // A keep-alive count of zero is never touched. Both assumed bounds then stay 0, so the
            // lifetime raise below cannot fire either.
            if (sdkSubscription.KeepAliveCount != 0)
            {
                if (keepAliveCount > minAssumedKeepAliveCount)
                    keepAliveCount = minAssumedKeepAliveCount;
            }
            // The lifetime is raised to three keep-alive periods only while it is under the
            // assumed maximum. A nonzero keep-alive count here is at most maxLifetime / 3, so 3 ×
            // keepAliveCount cannot overflow. For example, keep-alive 10 and lifetime 20 become
            // lifetime 30.
            if (lifetimeCount < maxAssumedKeepAliveCount)
            {
                if (lifetimeCount < 3 * keepAliveCount)
                    lifetimeCount = 3 * keepAliveCount;
            }
            // This final clamp runs after the raise, so the lifetime never exceeds the computed
            // maximum even if tripling pushed it past it.
            if (lifetimeCount > maxLifetimeCount)
                lifetimeCount = maxLifetimeCount;

            // The SDK subscription is written and logged only on an actual change.
            // InternalClientSession must already be set, which InternalConnect does before
            // creating the SDK subscription.
            if ((keepAliveCount != sdkSubscription.KeepAliveCount) || (lifetimeCount != sdkSubscription.LifetimeCount))
            {
                // Engine event: Publishing keep-alive and lifetime counts have been adjusted
                int connectSequenceNumber = InternalClientSession.ConnectSequenceNumber;
                string sessionEndpointAddress = InternalClientSession.EndpointDescriptor.UrlString;
                UAEngineEventSource.Log.PublishingCountsAdjusted(
                    connectSequenceNumber,
                    sessionEndpointAddress,
                    keepAliveCount,
                    lifetimeCount,
                    sdkSubscription.KeepAliveCount,
                    sdkSubscription.LifetimeCount,
                    maxKeepAliveCount,
                    maxLifetimeCount);

                sdkSubscription.KeepAliveCount = keepAliveCount;
                sdkSubscription.LifetimeCount = lifetimeCount;
            }
        }

        /// <summary>
        /// Add/remove/modify monitored items in SDK subscription.
        /// </summary>
        /// <param name="itemsToRemove">List of monitored items to remove.</param>
        /// <param name="itemsToModify">List of monitored items to modify.</param>
        /// <param name="itemsToAdd">List of monitored items to add.</param>
        /// <returns>True if there is something to do.</returns>
        private bool ChangeMonitoredItemsInSdkSubscription(
            [CanBeNull] IEnumerable<UAClientMonitoredItem> itemsToRemove,
            [CanBeNull] IEnumerable<UAClientMonitoredItem> itemsToModify,
            [CanBeNull] IEnumerable<UAClientMonitoredItem> itemsToAdd)
        {
            bool changed = false;

            // |= instead of || so removals, modifications and additions all run even after one of
            // them reports a change.
            if (itemsToRemove != null)
                changed |= RemoveMonitoredItemsFromSdkSubscription(itemsToRemove);
            if (itemsToModify != null)
                changed |= ModifyMonitoredItemsInSdkSubscription(itemsToModify);
            if (itemsToAdd != null)
                changed |= AddMonitoredItemsToSdkSubscription(itemsToAdd);

            return changed;
        }

        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "itemsToRemove")]
        private void CleanupSdkSubscriptionChanges(
            [CanBeNull] IEnumerable<UAClientMonitoredItem> itemsToRemove,
            [CanBeNull] IEnumerable<UAClientMonitoredItem> itemsToModify,
            [CanBeNull] IEnumerable<UAClientMonitoredItem> itemsToAdd)
        {
            SubscriptionShim sdkSubscription = GetSdkSubscription();

            // Cleanup modified monitored items
            if (itemsToModify != null)
            {
                // ReSharper disable PossibleNullReferenceException
                foreach (UAClientMonitoredItem clientMonitoredItem in itemsToModify.Where(item => item.MonitoredItemException != null))
                // ReSharper restore PossibleNullReferenceException
                {
                    // Modified items that ended with an exception are disconnected but stay in the
                    // SDK subscription; no further ApplyChanges is sent for them.
                    clientMonitoredItem.Disconnect(sdkSubscription, false);
                }
            }

            // Compensate changes in SDK subscription
            if (itemsToAdd != null)
            {
                // The filtered additions are copied into a list, so the same items are
                // disconnected and then finalized even if Disconnect changes their
                // MonitoredItemException.
                bool changed = false;
                // ReSharper disable PossibleNullReferenceException
                var itemsToAdd2 =
                    itemsToAdd.Where(item => item.MonitoredItemException != null).ToList();
                // ReSharper restore PossibleNullReferenceException
                foreach (UAClientMonitoredItem clientMonitoredItem in itemsToAdd2)
                {
                    changed = true;
                    clientMonitoredItem.Disconnect(sdkSubscription, true);
                }
                if (changed)
                {
                    // A second ApplyChanges takes failed additions back out. The items are
                    // finalized even if it fails, and that failure is only logged.
                    Exception exception = ApplySdkSubscriptionChanges(sdkSubscription);
                    foreach (UAClientMonitoredItem monitoredItem in itemsToAdd2)
                    {
                        monitoredItem.FinalizeInternalDisconnect();
                    }
                    if (exception != null)
                    {
                        ResetMonitoredItemsAttributesModified(itemsToAdd2);
                        int connectSequenceNumber = InternalClientSession.ConnectSequenceNumber;
                        string sessionEndpointAddress = InternalClientSession.EndpointDescriptor.UrlString;
                        int addedMonitoredItems = itemsToAdd2.Count;
                        int count = InternalClientSession.Counters.Increment("SubscriptionCompensateChangesFailure");
                        if (count <= 1)
                        {
                            UAEngineEventSource.Log.SubscriptionCompensateChangesFailure(
                                connectSequenceNumber,
                                sessionEndpointAddress,
                                sdkSubscription.Id,
                                exception.Message,
                                addedMonitoredItems);
                        }
                    }
                }
            }
        }

        private void ConsumeSdkPublishStatusChangedQueue()
        {
            while (true)
            {
                UAPublishStatusChangedEntry item;
                // Drains until the queue is empty. Each entry goes through the setter, so
                // consecutive equal values cause no change notification.
                if (!_sdkPublishStatusChangedQueue.TryDequeue(out item))
                    return;
                bool publishingStopped = item.PublishingStopped;
                PublishingStopped = publishingStopped;
            }
        }

        [CanBeNull]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        private Exception CreateAndAddToSdkSession(
            [NotNull] Session sdkSession,
            [CanBeNull] out ToolkitSubscription sdkSubscription,
            [CanBeNull] out List<Exception> warnings)
        {
            ToolkitSubscription sdkTempSubscription;

            sdkSubscription = null;
            warnings = null;

            // Create the subscription based on the default one in the SDK session that we get.
            List<Exception> warnings2;
            // The SDK session's default subscription serves as the template for the new one.
            CreateSdkSubscription(sdkSession.DefaultSubscription, out sdkTempSubscription, out warnings2);

            // Add subscription to session.
            // ReSharper disable once CanBeReplacedWithTryCastAndCheckForNull
            Exception exception = UAEngineBase.PerformSdkAction(
                UASdkCallType.Object,
                "Session.AddSubscription",
                // ReSharper disable once RedundantLambdaParameterType
                () => sdkSession.AddSubscription(sdkTempSubscription));

            // Create subscription
            exception = UAEngineBase.PerformSdkAction(
                UASdkCallType.Target,
                "Subscription.Create",
                diagnostics => diagnostics.Details =
                    string.Format(CultureInfo.InvariantCulture, "PublishingInterval: {0}", sdkTempSubscription.PublishingInterval),
                diagnostics => diagnostics.Details = string.Format(CultureInfo.InvariantCulture, "Id: {0}", sdkTempSubscription.Id),
                sdkTempSubscription.Create);
            if (exception != null)
            {
                RemoveFromSdkSessionAndDestroy(sdkTempSubscription, sdkSession);
                return exception;
            }

            // Revised values and the server id exist only after Create, so the checks run here.
            exception = CheckSdkSubscription(sdkTempSubscription);
            if (exception != null)
            {
                // On any failure other than a duplicate subscription id, the SDK subscription is
                // removed from the session and destroyed. A duplicate id leaves it in the session.
                if (!(exception is UAClientEngineException)
                    || ((UAClientEngineException) exception).ErrorCode !=
                       UAClientEngineStatusCode.SubscriptionHasDuplicateSubscriptionId)
                {
                    RemoveFromSdkSessionAndDestroy(sdkTempSubscription, sdkSession);
                }
                return exception;
            }

            // The out values are set only on full success, so callers see null on every failure
            // path.
            sdkSubscription = sdkTempSubscription;
            warnings = warnings2;
            return null;
        }

        /// <summary>
        /// Creates an SDK subscription based on the specified subscription template.
        /// </summary>
        /// <param name="sdkSubscriptionTemplate">The SDK subscription template.</param>
        /// <param name="sdkSubscription">SDK subscription to be set up.</param>
        /// <param name="warnings">Returns non-fatal exceptions to be recorded as warnings.</param>
        private void CreateSdkSubscription(
            [NotNull] Subscription sdkSubscriptionTemplate,
            [NotNull] out ToolkitSubscription sdkSubscription,
            [NotNull] out List<Exception> warnings)
        {
            sdkSubscription = NewSdkSubscription(sdkSubscriptionTemplate);
            SetupSdkSubscription(sdkSubscription, out warnings);
        }

        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        private void DestroySdkSubscription([NotNull] Subscription sdkSubscription)
        {
            sdkSubscription.PublishStatusChanged -= Subscription_PublishStatusChanged;
            _sdkPublishStatusChangedQueue = null;
        }

        /// <summary>
        /// Determined the maximum keep-alive and lifetime count values, according to what we know from the server configuration.
        /// </summary>
        /// <param name="sdkSubscription">SDK subscription.</param>
        /// <param name="maxKeepAliveCount">Maximum keep-alive count.</param>
        /// <param name="maxLifetimeCount">Maximum lifetime count.</param>
        private void DetermineMaximumCounts(
            [NotNull] Subscription sdkSubscription,
            out uint maxKeepAliveCount,
            out uint maxLifetimeCount)
        {
            int assumedMinimumPublishingInterval = ClientSubscriptionParameters.AssumedMinimumPublishingInterval;
            uint assumedMinimumKeepAliveCount = (uint)ClientSubscriptionParameters.AssumedMinimumKeepAliveCount;
            uint assumedMinimumLifetimeCount = (uint)ClientSubscriptionParameters.AssumedMinimumLifetimeCount;

            // The larger of the requested and assumed minimum values is used, so the maxima are
            // computed against the highest values the server is assumed to revise to, not just
            // what is requested.
            int publishingInterval = Math.Max(sdkSubscription.PublishingInterval, assumedMinimumPublishingInterval);
            uint keepAliveCount = Math.Max(sdkSubscription.KeepAliveCount, assumedMinimumKeepAliveCount);
            uint lifetimeCount = Math.Max(sdkSubscription.LifetimeCount, assumedMinimumLifetimeCount);

            // Calculate individual maxima, then the minimum of the maxima.
            maxKeepAliveCount = uint.MaxValue;
            maxLifetimeCount = uint.MaxValue;

            // Determine the maximum keep-alive count. Note that we are using long to calculate it, otherwise we hit
            // overflows too much easily.
            if ((sdkSubscription.KeepAliveCount != 0) && (keepAliveCount * publishingInterval > int.MaxValue - 1))
            {
                // The long product in the condition keeps keep-alive count × publishing interval
                // from wrapping. The division only runs when that product exceeds int.MaxValue -
                // 1, which needs a positive interval. For example, at 1000 ms the cap is
                // 2147483646 / 1000 = 2147483 periods. A zero requested keep-alive count skips
                // this cap entirely.
                uint keepAliveCount2 = (uint)((int.MaxValue - 1) / publishingInterval);
                // An interval of int.MaxValue gives a quotient of 0; the cap is raised to 1 so a
                // keep-alive count of zero is never produced here.
                if (keepAliveCount2 < 1)
                    keepAliveCount2 = 1;
                maxKeepAliveCount = Math.Min(maxKeepAliveCount, keepAliveCount2);
            }

            // Determine the maximum lifetime count. Note that we are using long to calculate it, otherwise we hit
            // overflows too much easily.
            double maxLifetimeDueTime = ClientSubscriptionParameters.MaxLifetimeDueTime;
            // The division below runs only when the product exceeds the due time. With a
            // non-negative due time, that requires a positive interval. For example, a due time of
            // 3600000 ms at 1000 ms caps the lifetime count at 3600.
            if (lifetimeCount * publishingInterval > maxLifetimeDueTime)
            {
                uint lifetimeCount2 = (uint)(maxLifetimeDueTime / publishingInterval);
                maxLifetimeCount = Math.Min(maxLifetimeCount, lifetimeCount2);
            }
        }

        /// <summary>
        /// Determines the minimum keep-alive and lifetime count values to operate with within the subscription parameters.
        /// </summary>
        /// <param name="publishingInterval">Publishing interval to be used.</param>
        /// <param name="minKeepAliveCount">Minimum keep-alive count.</param>
        /// <param name="minLifetimeCount">Minimum lifetime count.</param>
        private void DetermineMinimumCounts(int publishingInterval, out uint minKeepAliveCount, out uint minLifetimeCount)
        {
            bool debuggerAttached = Debugger.IsAttached;
            int fastestKeepAliveInterval = debuggerAttached
                ? ClientSubscriptionParameters.FastestKeepAliveIntervalDebug
                : ClientSubscriptionParameters.FastestKeepAliveInterval;
            int fastestLifetimeInterval = debuggerAttached
                ? ClientSubscriptionParameters.FastestLifetimeIntervalDebug
                : ClientSubscriptionParameters.FastestLifetimeInterval;

            // Ceiling division gives the fewest keep-alive periods that still last at least the
            // fastest allowed keep-alive interval. For example, 5000 ms at a 1500 ms publishing
            // interval gives 4999 / 1500 + 1 = 4, and 4 × 1500 = 6000 ≥ 5000. A publishing
            // interval of zero yields 1 and avoids dividing by zero.
            minKeepAliveCount = (uint)(publishingInterval == 0 ? 1 : (fastestKeepAliveInterval - 1) / publishingInterval + 1);
            // Same ceiling division for the lifetime. For example, 60000 ms at 1000 ms gives 59999
            // / 1000 + 1 = 60 periods.
            minLifetimeCount = (uint)(publishingInterval == 0 ? 1 : (fastestLifetimeInterval - 1) / publishingInterval + 1);
        }

        private void EnqueueSdkPublishStatusChanged([NotNull] object sender, [CanBeNull] EventArgs eventArgs)
        {
            // The queue is bounded by PublishStatusChangedQueueLimit. LossyEnqueue reports
            // overflow instead of blocking the SDK callback thread.
            bool overflow = _sdkPublishStatusChangedQueue.LossyEnqueue(new UAPublishStatusChangedEntry(sender));
            if (overflow)
            {
                UAClientSession clientSession = InternalClientSession;
                // Without a client session there is nothing to log against; the overflow is
                // otherwise ignored.
                if (clientSession == null)
                    return;
                int connectSequenceNumber = clientSession.ConnectSequenceNumber;
                string sessionEndpointAddress = clientSession.EndpointDescriptor.UrlString;
                int count = clientSession.Counters.Increment("PublishStatusChangedQueueOverflow");
                // Only while the per-session counter is at most 1 is the event logged, so a burst
                // of overflows writes one entry. This count <= 1 rule applies to every diagnostic
                // event in this class.
                if (count <= 1)
                {
                    UAEngineEventSource.Log.PublishStatusChangedQueueOverflow(
                        connectSequenceNumber,
                        sessionEndpointAddress,
                        _sdkSubscription.Id,
                        _sdkPublishStatusChangedQueue.BoundedCapacity);
                }
            }
        }

        /// <summary>
        /// Initializes the server-facing parameters with respect to the server supported values.
        /// </summary>
        /// <param name="sdkSubscription">SDK subscription, in the state where the publishing interval has already
        /// been accepted by the server.</param>
        /// <param name="minKeepAliveCount">Minimum keep-alive count.</param>
        /// <param name="minLifetimeCount">Minimum lifetime count.</param>
        private void InitializeSdkCounts(
            [NotNull] Subscription sdkSubscription,
            uint minKeepAliveCount,
            uint minLifetimeCount)
        {
            // A keep-alive count of zero is passed through unchanged. Any other value below the
            // computed minimum is raised to it.
            uint keepAliveCount = (uint)ClientSubscriptionParameters.KeepAliveCount;
            uint lifetimeCount = (uint)ClientSubscriptionParameters.LifetimeCount;

            // Adjust keep-alive count and lifetime count. Lifetime count is used to supervise keep-alive messages, therefore
            // keep-alive count must be less or equal to lifetime count.
            if ((keepAliveCount != 0) && (keepAliveCount < minKeepAliveCount))
                keepAliveCount = minKeepAliveCount;
            // The lifetime count is always raised to its minimum, including from zero.
            if (lifetimeCount < minLifetimeCount)
                lifetimeCount = minLifetimeCount;

            // NOTE: These values are not published yet, just sent requests to the server.
            sdkSubscription.KeepAliveCount = keepAliveCount;
            // These are only requested values. After Create, the server's revised values appear in
            // the Current* properties, which CheckSdkSubscription compares against these.
            sdkSubscription.LifetimeCount = lifetimeCount;
        }

        private void InternalDisconnect(bool affectSdkSession)
        {
            // Both references are read before being cleared. After clearing, GetSdkSubscription
            // returns null, so TryPerformSdkSubscriptionChanges stops sending changes.
            Subscription sdkSubscription = GetSdkSubscription();
            // ReSharper disable once RedundantAssignment
            Session sdkSession = SdkSession;
            // Deactivate internal subscription object and disconnect all monitored items.
            SetSdkSubscription(null);
            // With affectSdkSession false, the SDK subscription is left in the SDK session; only
            // this object lets go of it.
            SdkSession = null;
            // ReSharper disable ConstantNullCoalescingCondition
            // ReSharper disable ConstantConditionalAccessQualifier
            // ReSharper disable ConstantNullCoalescingCondition
            foreach (UAClientMonitoredItem clientMonitoredItem in ClientMonitoredItemSet)
            {
                clientMonitoredItem.Disconnect(null, false);
            }
            // ReSharper restore ConstantNullCoalescingCondition
            // ReSharper restore ConstantConditionalAccessQualifier
            // ReSharper restore ConstantNullCoalescingCondition
            if (affectSdkSession)
            {
                // Remove SDK subscription object from SDK session and destroy SDK subscription.
                RemoveFromSdkSessionAndDestroy(sdkSubscription, sdkSession);
            }

            // Cleared last, because RemoveFromSdkSessionAndDestroy logs through
            // InternalClientSession.
            InternalClientSession = null;
        }

        /// <summary>
        /// Performs requested operations (add, remove, modify of monitored items).
        /// </summary>
        /// <param name="itemsToRemove">List of monitored items to remove
        /// (in addition to any marked to remove).</param>
        /// <param name="itemsToModify">List of monitored items to modify
        /// (in addition to any marked for change).</param>
        /// <param name="itemsToAdd">List monitored items to add
        /// (in addition to any marked for add).</param>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Sdk")]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        private void InternalPerformSdkSubscriptionChanges(
            [CanBeNull] IEnumerable<UAClientMonitoredItem> itemsToRemove,
            [CanBeNull] IEnumerable<UAClientMonitoredItem> itemsToModify,
            [CanBeNull] IEnumerable<UAClientMonitoredItem> itemsToAdd)
        {
            SubscriptionShim sdkSubscription = GetSdkSubscription();
            // ApplyChanges is sent only when at least one item was actually removed, refreshed or
            // created.
            bool changed = ChangeMonitoredItemsInSdkSubscription(itemsToRemove, itemsToModify, itemsToAdd);
            if (!changed)
                return;
            // One ApplyChanges covers removals, modifications and additions together, so a failure
            // cannot be attributed to a single item.
            Exception exception = ApplySdkSubscriptionChanges(sdkSubscription);

            // Finalize removed monitored items
            if (itemsToRemove != null)
            {
                // ReSharper disable ConstantNullCoalescingCondition
                // ReSharper disable ConstantConditionalAccessQualifier
                // ReSharper disable ConstantNullCoalescingCondition
                foreach (UAClientMonitoredItem monitoredItem in itemsToRemove)
                {
                    // Removed items are finalized whether or not ApplyChanges succeeded.
                    monitoredItem.FinalizeInternalDisconnect();
                }
                // ReSharper restore ConstantNullCoalescingCondition
                // ReSharper restore ConstantConditionalAccessQualifier
                // ReSharper restore ConstantNullCoalescingCondition
            }

            // On failure the pending flags are reset and the exception goes to every monitored
            // item of the subscription, not just the ones in these lists. In both outcomes,
            // CleanupSdkSubscriptionChanges runs afterwards.
            if (exception != null)
            {
                // Something went wrong, reset new, modified and removed flags.

                if (itemsToRemove != null)
                {
                    ResetMonitoredItemsAttributesModified(itemsToRemove);
                }
                if (itemsToModify != null)
                {
                    ResetMonitoredItemsAttributesModified(itemsToModify);
                }
                if (itemsToAdd != null)
                {
                    ResetMonitoredItemsAttributesModified(itemsToAdd);
                }

                // Engine event: applying the changes has failed.
                UAClientSession clientSession = InternalClientSession;
                if (clientSession != null)
                {
                    int connectSequenceNumber = clientSession.ConnectSequenceNumber;
                    string sessionEndpointAddress = clientSession.EndpointDescriptor.UrlString;
                    int removedMonitoredItems = itemsToRemove == null ? 0 : itemsToRemove.Count();
                    int modifiedMonitoredItems = itemsToModify == null ? 0 : itemsToModify.Count();
                    int addedMonitoredItems = itemsToAdd == null ? 0 : itemsToAdd.Count();
                    int count = clientSession.Counters.Increment("SubscriptionPerformChangesFailure");
                    if (count <= 1)
                    {
                        UAEngineEventSource.Log.SubscriptionPerformChangesFailure(
                            connectSequenceNumber,
                            sessionEndpointAddress,
                            exception.Message,
                            removedMonitoredItems,
                            modifiedMonitoredItems,
                            addedMonitoredItems);
                    }
                }

                // Distribute exception object to all UAClientMonitoredItems
                foreach (UAClientMonitoredItem clientMonitoredItem in ClientMonitoredItemSet)
                {
                    clientMonitoredItem.ExceptionApplyingChanges(this, exception);
                }
            }
            else
            {
                // Cleanup: Update monitored items to actual status
                if (itemsToRemove != null)
                {
                    // On success each item recomputes its own exception from the server results.
                    UpdateMonitoredItemsException(itemsToRemove);
                }
                if (itemsToModify != null)
                {
                    UpdateMonitoredItemsException(itemsToModify);
                }
                if (itemsToAdd != null)
                {
                    UpdateMonitoredItemsException(itemsToAdd);
                }
            }

            // Final cleanup
            CleanupSdkSubscriptionChanges(itemsToRemove, itemsToModify, itemsToAdd);
        }

        [SuppressMessage("Microsoft.Performance", "CA1804:RemoveUnusedLocals")]
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        private bool ModifyMonitoredItemsInSdkSubscription(
            [NotNull] IEnumerable<UAClientMonitoredItem> clientMonitoredItemEnumerable)
        {
            SubscriptionShim sdkSubscription = GetSdkSubscription();
            bool result = false;
            // ReSharper disable PossibleNullReferenceException
            foreach (UAClientMonitoredItem clientMonitoredItem in clientMonitoredItemEnumerable)
            {
                // ReSharper restore PossibleNullReferenceException
                clientMonitoredItem.Refresh();
                // Every listed item is refreshed; any item in the list counts as a change.
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Called when the current SDK subscription object changes.
        /// </summary>
        /// <param name="oldValue">The value before it was changed.</param>
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "oldValue")]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        private void OnSdkSubscriptionChange([CanBeNull] SubscriptionShim oldValue)
        {
            SubscriptionShim sdkSubscription = GetSdkSubscription();
            if (sdkSubscription != null)
            {
                // The server-revised interval is sent to the items, not the requested one.
                double subscriptionPublishingInterval = sdkSubscription.CurrentPublishingInterval;
                // ReSharper disable PossibleNullReferenceException
                foreach (UAClientMonitoredItem clientMonitoredItem in ClientMonitoredItemSet)
                {
                    // ReSharper restore PossibleNullReferenceException
                    clientMonitoredItem.SubscriptionPublishingInterval = subscriptionPublishingInterval;
                }
            }
        }

        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        private void OnSdkSubscriptionOnPublishStatusChanged([NotNull] object sender, [CanBeNull] EventArgs eventArgs)
        {
            // Enqueue first, then try to drain. The SDK thread never waits on a lock here.
            EnqueueSdkPublishStatusChanged(sender, eventArgs);
            using (InterlockedExecution interlockedExecution = _sdkPublishStatusChangedRegion.Enter())
            {
                // A null result means the region could not be entered. The entry just queued stays
                // in the queue for whichever consumer drains it next.
                if (interlockedExecution == null)
                    return;
                // Inside the region only one thread drains, so PublishingStopped changes are
                // applied one at a time in queue order.
                ConsumeSdkPublishStatusChangedQueue();
            }
        }

        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        private void RemoveFromSdkSessionAndDestroy([NotNull] Subscription sdkSubscription, [NotNull] Session sdkSession)
        {
            // A failed removal is logged only; the SDK subscription is destroyed afterwards
            // anyway.
            Exception exception = UAEngineBase.PerformSdkAction(
                UASdkCallType.Target,
                "Session.RemoveSubscription",
                // ReSharper disable once RedundantLambdaParameterType
                () => sdkSession.RemoveSubscription(sdkSubscription, false));
            if (exception != null)
            {
                int count = InternalClientSession.Counters.Increment("SubscriptionRemoveFailure");
                if (count <= 1)
                {
                    int connectSequenceNumber = InternalClientSession.ConnectSequenceNumber;
                    string sessionEndpointAddress = InternalClientSession.EndpointDescriptor.UrlString;
                    string exceptionMessage = exception.Message;
                    UAEngineEventSource.Log.SubscriptionRemoveFailure(connectSequenceNumber, sessionEndpointAddress, exceptionMessage);
                }
            }
            // Detaches the publish-status handler and drops the queue.
            DestroySdkSubscription(sdkSubscription);
        }

        private bool RemoveMonitoredItemsFromSdkSubscription(
            [NotNull] IEnumerable<UAClientMonitoredItem> clientMonitoredItemEnumerable)
        {
            SubscriptionShim sdkSubscription = GetSdkSubscription();
            bool result = false;
            // ReSharper disable PossibleNullReferenceException
            foreach (UAClientMonitoredItem clientMonitoredItem in clientMonitoredItemEnumerable)
            {
                // ReSharper restore PossibleNullReferenceException
                result = true;
                // Any item in the list counts as a change, even if Disconnect leaves nothing to
                // apply.
                clientMonitoredItem.Disconnect(sdkSubscription, true);
            }
            return result;
        }

        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        private void SetSdkSubscription([CanBeNull] SubscriptionShim value)
        {
            SubscriptionShim oldValue = _sdkSubscription;
            _sdkSubscription = value;
            // The handler runs only on an actual change, including the change to null.
            if (_sdkSubscription != oldValue)
                OnSdkSubscriptionChange(oldValue);
        }

        /// <summary>
        /// Order matters: the minima are written into the SDK subscription first,
        /// DetermineMaximumCounts then reads those written counts, and AdjustSdkCounts finally
        /// clamps them against the maxima.
        /// </summary>
        private void SetupSdkSubscriptionCounts([NotNull] Subscription sdkSubscription, int publishingInterval)
        {
            // Determine minimum keep-alive count and lifetime count to operate with.
            uint minKeepAliveCount;
            uint minLifetimeCount;
            DetermineMinimumCounts(publishingInterval, out minKeepAliveCount, out minLifetimeCount);

            // Send adjusted values.
            InitializeSdkCounts(sdkSubscription, minKeepAliveCount, minLifetimeCount);

            // Determine maximum (assumed) keep-alive count and lifetime count to check with.
            uint maxKeepAliveCount;
            uint maxLifetimeCount;
            DetermineMaximumCounts(sdkSubscription, out maxKeepAliveCount, out maxLifetimeCount);

            // If publishing accepted the suggested counts, we still need to examine the assumed
            // keep-alive count and lifetime count, and adjust it if necessary.
            AdjustSdkCounts(sdkSubscription, maxKeepAliveCount, maxLifetimeCount);
        }

        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        private void Subscription_PublishStatusChanged([NotNull] object sender, [CanBeNull] EventArgs eventArgs)
        {
            // Unlike most other callbacks in this application, this one CANNOT (MUST NOT) wait for the session lock,
            // because SDK subscription has some expectations. Instead, we just transfer the info to the queue and exit.

            UAEngineBase.SdkCallbackEnvelope(
                "Subscription.PublishStatusChanged",
                string.Format(CultureInfo.InvariantCulture, "{0}", ((Subscription)sender).PublishingStopped),
                 () => OnSdkSubscriptionOnPublishStatusChanged(sender, eventArgs));
        }

        [CanBeNull]
        private Exception CheckRevisedLifetimeCount(
            uint subscriptionId,
            uint revisedLifetimeCount,
            uint requestedLifetimeCount,
            uint revisedMaxKeepAliveCount)
        {
            if (revisedLifetimeCount != requestedLifetimeCount)
            {
                string sessionEndpointAddress = InternalClientSession.EndpointDescriptor.UrlString;
                int count = InternalClientSession.Counters.Increment("RevisedLifetimeCountDifferent");
                if (count <= 1)
                {
                    UAEngineEventSource.Log.RevisedLifetimeCountDifferent(
                        sessionEndpointAddress,
                        subscriptionId,
                        revisedLifetimeCount,
                        requestedLifetimeCount);
                }
            }

            // ulong keeps 3 × uint.MaxValue from wrapping. For example, keep-alive 10 with a
            // revised lifetime of 25 is below 30.
            var threeTimesRevisedMaxKeepAliveCount = 3 * (ulong)revisedMaxKeepAliveCount;
            if (revisedLifetimeCount < threeTimesRevisedMaxKeepAliveCount)
            {
                string sessionEndpointAddress = InternalClientSession.EndpointDescriptor.UrlString;
                int count = InternalClientSession.Counters.Increment("RevisedLifetimeCountBelowMinimum");
                if (count <= 1)
                {
                    UAEngineEventSource.Log.RevisedLifetimeCountBelowMinimum(
                        sessionEndpointAddress,
                        subscriptionId,
                        revisedLifetimeCount,
                        requestedLifetimeCount,
                        revisedMaxKeepAliveCount);
                }
                // Falling below three keep-alive periods is always logged. It becomes an error
                // only when RequireMinimumRevisedLifetimeCount is set.
                if (ClientSubscriptionParameters.RequireMinimumRevisedLifetimeCount)
                {
                    return UAClientEngineException.Create(
                        UAClientEngineStatusCode.SubscriptionRevisedLifetimeBelowMinimum,
                        null,
                        sessionEndpointAddress,
                        subscriptionId,
                        revisedLifetimeCount,
                        requestedLifetimeCount,
                        revisedMaxKeepAliveCount);
                }
            }
            // With a tolerance of 1, the range is exactly the requested value: requested 30 and
            // revised 29 logs below, 31 logs above. The float comparison is exact only up to
            // 16777216.
            const float tolerance = 1f;
            // ReSharper disable once BuiltInTypeReferenceStyle
            Single requestedLifetimeCountSingle = requestedLifetimeCount / tolerance;
            if (revisedLifetimeCount < requestedLifetimeCountSingle)
            {
                string sessionEndpointAddress = InternalClientSession.EndpointDescriptor.UrlString;
                int count = InternalClientSession.Counters.Increment("RevisedLifetimeCountBelowTolerance");
                if (count <= 1)
                {
                    UAEngineEventSource.Log.RevisedLifetimeCountBelowToleranceRange(
                        sessionEndpointAddress,
                        subscriptionId,
                        revisedLifetimeCount,
                        requestedLifetimeCount);
                }
            }
            else
            {
                const float tolerance2 = 1f;
                Single revisedLifetimeCountSingle = requestedLifetimeCount * tolerance2;
                if (revisedLifetimeCount > revisedLifetimeCountSingle)
                {
                    string sessionEndpointAddress = InternalClientSession.EndpointDescriptor.UrlString;
                    int count = InternalClientSession.Counters.Increment("RevisedLifetimeCountAboveTolerance");
                    if (count <= 1)
                    {
                        UAEngineEventSource.Log.RevisedLifetimeCountAboveToleranceRange(
                            sessionEndpointAddress,
                            subscriptionId,
                            revisedLifetimeCount,
                            requestedLifetimeCount);
                    }
                }
            }
            // SDK subscription revised lifetime count OK.
            return null;
        }

        [CanBeNull]
        private Exception CheckRevisedMaxKeepAliveCount(
            uint subscriptionId,
            uint revisedMaxKeepAliveCount,
            uint requestedMaxKeepAliveCount)
        {
            if (revisedMaxKeepAliveCount != requestedMaxKeepAliveCount)
            {
                string sessionEndpointAddress = InternalClientSession.EndpointDescriptor.UrlString;
                int count = InternalClientSession.Counters.Increment("RevisedMaxKeepAliveCountDifferent");
                if (count <= 1)
                {
                    UAEngineEventSource.Log.RevisedMaxKeepAliveCountDifferent(
                        sessionEndpointAddress,
                        subscriptionId,
                        revisedMaxKeepAliveCount,
                        requestedMaxKeepAliveCount);
                }
            }
            // Tolerance 1 again, so any difference from the requested keep-alive count is logged
            // as below or above. This check never returns an exception.
            const float tolerance = 1f;
            // ReSharper disable once BuiltInTypeReferenceStyle
            Single requestedMaxKeepAliveCountSingle = requestedMaxKeepAliveCount / tolerance;
            if (revisedMaxKeepAliveCount < requestedMaxKeepAliveCountSingle)
            {
                string sessionEndpointAddress = InternalClientSession.EndpointDescriptor.UrlString;
                int count = InternalClientSession.Counters.Increment("RevisedMaxKeepAliveCountBelowTolerance");
                if (count <= 1)
                {
                    UAEngineEventSource.Log.RevisedMaxKeepAliveCountBelowToleranceRange(
                        sessionEndpointAddress,
                        subscriptionId,
                        revisedMaxKeepAliveCount,
                        requestedMaxKeepAliveCount);
                }
            }
            else
            {
                const float tolerance2 = 1f;
                Single revisedMaxKeepAliveCountSingle = requestedMaxKeepAliveCount * tolerance2;
                if (revisedMaxKeepAliveCount > revisedMaxKeepAliveCountSingle)
                {
                    string sessionEndpointAddress = InternalClientSession.EndpointDescriptor.UrlString;
                    int count = InternalClientSession.Counters.Increment("RevisedMaxKeepAliveCountAboveTolerance");
                    if (count <= 1)
                    {
                        UAEngineEventSource.Log.RevisedMaxKeepAliveCountAboveToleranceRange(
                            sessionEndpointAddress,
                            subscriptionId,
                            revisedMaxKeepAliveCount,
                            requestedMaxKeepAliveCount);
                    }
                }
            }
            // SDK subscription revised max keep-alive count OK.
            return null;
        }

        [CanBeNull]
        private Exception CheckRevisedPublishingInterval(
            uint subscriptionId,
            double revisedPublishingInterval,
            int requestedPublishingInterval)
        {
            // An exact comparison of the server's double with the requested int.
            if (revisedPublishingInterval != requestedPublishingInterval)
            {
                string sessionEndpointAddress = InternalClientSession.EndpointDescriptor.UrlString;
                int count = InternalClientSession.Counters.Increment("RevisedPublishingIntervalDifferent");
                if (count <= 1)
                {
                    UAEngineEventSource.Log.RevisedPublishingIntervalDifferent(
                        sessionEndpointAddress,
                        subscriptionId,
                        revisedPublishingInterval,
                        requestedPublishingInterval);
                }
            }
            // A requested interval of zero or less gets only the "different" log, never a range
            // check.
            if (requestedPublishingInterval > 0)
            {
                const float tolerance = 1f;
                double requestedPublishingIntervalDouble = requestedPublishingInterval / tolerance;
                if (revisedPublishingInterval < requestedPublishingIntervalDouble)
                {
                    string sessionEndpointAddress = InternalClientSession.EndpointDescriptor.UrlString;
                    int count = InternalClientSession.Counters.Increment("RevisedPublishingIntervalBelowTolerance");
                    if (count <= 1)
                    {
                        UAEngineEventSource.Log.RevisedPublishingIntervalBelowToleranceRange(
                            sessionEndpointAddress,
                            subscriptionId,
                            revisedPublishingInterval,
                            requestedPublishingInterval);
                    }
                }
                else
                {
                    const float tolerance2 = 1f;
                    double revisedPublishingIntervalDouble = requestedPublishingInterval * tolerance2;
                    if (revisedPublishingInterval > revisedPublishingIntervalDouble)
                    {
                        string sessionEndpointAddress = InternalClientSession.EndpointDescriptor.UrlString;
                        int count = InternalClientSession.Counters.Increment("RevisedPublishingIntervalAboveTolerance");
                        if (count <= 1)
                        {
                            UAEngineEventSource.Log.RevisedPublishingIntervalAboveToleranceRange(
                                sessionEndpointAddress,
                                subscriptionId,
                                revisedPublishingInterval,
                                requestedPublishingInterval);
                        }
                    }
                }
            }
            // SDK subscription revised publishing interval OK.
            return null;
        }

        [CanBeNull]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        private Exception CheckSdkSubscription([NotNull] ToolkitSubscription sdkTempSubscription)
        {
            Exception exception;

            // The checks run in this order and the first exception wins. The publishing interval
            // and keep-alive checks always return null; only the id and lifetime checks can fail.
            if (ClientSubscriptionParameters.CheckSubscriptionId)
            {
                exception = CheckSubscriptionId(sdkTempSubscription.Id);
                if (exception != null)
                    return exception;
            }

            exception = CheckRevisedPublishingInterval(
                sdkTempSubscription.Id,
                sdkTempSubscription.CurrentPublishingInterval,
                sdkTempSubscription.PublishingInterval);
            if (exception != null)
                return exception;

            exception = CheckRevisedMaxKeepAliveCount(
                sdkTempSubscription.Id,
                sdkTempSubscription.CurrentKeepAliveCount,
                sdkTempSubscription.KeepAliveCount);
            if (exception != null)
                return exception;

            // The lifetime is checked against the revised keep-alive count, not the requested one.
            exception = CheckRevisedLifetimeCount(
                sdkTempSubscription.Id,
                sdkTempSubscription.CurrentLifetimeCount,
                sdkTempSubscription.LifetimeCount,
                sdkTempSubscription.CurrentKeepAliveCount);
            if (exception != null)
                return exception;

            return null;
        }

        [CanBeNull]
        private Exception CheckSubscriptionId(uint subscriptionId)
        {
            // Another subscription of the same client session whose SDK subscription has the same
            // server id counts as a duplicate.
            UAClientSubscription duplicate = InternalClientSession.FindSubscription(
                subscription => IsOffendingSubscriptionId(subscription, subscriptionId));

            if (duplicate != null)
            {
                // SDK subscription id has a duplicate.
                string sessionEndpointAddress = InternalClientSession.EndpointDescriptor.UrlString;
                int count = InternalClientSession.Counters.Increment("SubscriptionIdDuplicate");
                if (count <= 1)
                {
                    UAEngineEventSource.Log.SubscriptionIdDuplicate(
                        sessionEndpointAddress,
                        subscriptionId);
                }
                return UAClientEngineException.Create(
                    UAClientEngineStatusCode.SubscriptionHasDuplicateSubscriptionId,
                    null,
                    sessionEndpointAddress,
                    subscriptionId);
            }
            return null;
        }

        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        private bool IsOffendingSubscriptionId(
            [NotNull] UAClientSubscriptionBase clientSubscription,
            uint disallowedSubscriptionId)
        {
            // Self is excluded, so the id this subscription just received is not compared with
            // itself.
            if (ReferenceEquals(clientSubscription, this))
                return false;
            // Subscriptions without an SDK subscription hold no id and never conflict.
            Subscription sdkSubscription = clientSubscription.GetSdkSubscription();
            if (sdkSubscription == null)
                return false;
            return sdkSubscription.Id == disallowedSubscriptionId;
        }

        #endregion

        #region Private Fields

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [CanBeNull]
        private UAClientSession _clientSession;

        private UAClientSubscriptionParameters _clientSubscriptionParameters;

        private bool _disposed;

        private int _publishingRecoveredTick;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _publishingStopped;

        private int _publishingStoppedTick;

        [CanBeNull]
        private ThreadSafeQueue<UAPublishStatusChangedEntry> _sdkPublishStatusChangedQueue;

        [NotNull]
        private readonly InterlockedExecutionRegion _sdkPublishStatusChangedRegion;

        [CanBeNull]
        private SubscriptionShim _sdkSubscription;

        [NotNull]
        private readonly UAClientSubscriptionState _subscriptionState;

        #endregion

        #region Private Types

        private struct UAPublishStatusChangedEntry
        {
            [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
            public UAPublishStatusChangedEntry([NotNull] object sender)
                : this()
            {
                Sender = sender;
                // The flag is read when the event arrives, not when the entry is dequeued.
                // Draining later applies each reported state in order.
                PublishingStopped = ((Subscription)sender).PublishingStopped;
            }

            public bool PublishingStopped { get; private set; }

            /// <summary>
            /// Gets the sender.
            /// </summary>
            /// <value>
            /// The sender.
            /// </value>
            [NotNull]
            public object Sender { get; private set; }

        }

        #endregion
    }
}
