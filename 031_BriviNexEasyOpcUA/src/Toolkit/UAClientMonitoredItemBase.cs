/*
 * Ties one toolkit-level monitored item to an OPC UA SDK monitored item and keeps the two in step.
 * Subscription code calls CreateAndAddToSdkSubscription, which builds the SDK item from the
 * subscription's DefaultItem template through the overridable NewSdkMonitoredItem and
 * SetupSdkMonitoredItem, adds it to the SDK subscription, and hooks its Notification event so
 * notifications reach OnSdkNotification. Disconnect undoes this, and the captured
 * InternalClientSubscription stays until FinalizeInternalDisconnect clears it. Errors are held in
 * a shared state object as MonitoredItemException, while the Check methods compare server-revised
 * create and modify results with the request, counting and logging anomalies on the session and
 * returning an exception only where the parameters demand it.
 */
using JetBrains.Annotations;
using BriviNex.BaseLib.Algorithms;
using BriviNex.BaseLib.Extensions;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.UA.Engine;
using BriviNex.EasyOpc.UA.Sdk.Extensions;
using BriviNex.EasyOpc.UA.Toolkit.Diagnostics;
using Opc.Ua;
using Opc.Ua.Client;
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using System.Security;
using BriviNex.BaseLib.Diagnostics;
using System.Globalization;

namespace BriviNex.EasyOpc.UA.Toolkit
{
    /// <summary>
    /// Represents the monitored item - an object that monitors OPC UA items and sends
    /// data change notifications.
    /// </summary>
    /// <threadsafety static="true" instance="true"/>
    [CLSCompliant(false), ComVisible(false)]
    [SecuritySafeCritical]
    public class UAClientMonitoredItemBase : UAMonitoredItem
    {
        ///<summary>
        /// Constructor.
        ///</summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UAClientMonitoredItemBase([NotNull] UAMonitoringEntry monitoringEntry)
            : base(monitoringEntry)
        {
            // The base constructor has already run with the entry by the time this check executes.
            if (monitoringEntry == null)
                throw new ArgumentNullException("monitoringEntry");

            // CreateClientMonitoredItemState is virtual and runs here, before any derived
            // constructor body, so an override must not depend on state that a derived constructor
            // body sets. The returned object also serves as the lock for MonitoredItemException.
            _monitoredItemState = CreateClientMonitoredItemState();
            // Starts from the default parameters; callers may replace them later through the
            // setter, which must not receive null.
            ClientMonitoredItemParameters = UAClientMonitoredItemParameters.Default;
        }

        /// <summary>
        /// Parameters.
        /// </summary>
        [NotNull]
        [InvalidValue(null, typeof(ArgumentNullException))]
        public UAClientMonitoredItemParameters ClientMonitoredItemParameters
        {
            get { return _clientMonitoredItemParameters; }

            set
            {
                // Null is refused because the Check methods read flags from these parameters
                // without testing for null.
                Contract.Requires(value != null);

                _clientMonitoredItemParameters = value;
            }
        }

        /// <summary>
        /// Client subscription (SDK UA-specific object that carries this monitored item to OPC UA server).
        /// </summary>
        [CanBeNull]
        public UAClientSubscription ClientSubscription
        {
            get { return _clientSubscription; }

            private set
            {
                // Only a change of reference raises OnClientSubscriptionChange; assigning the same
                // object again, or null over null, does nothing. The hook receives the previous
                // value and runs after the field is updated.
                UAClientSubscription oldValue = _clientSubscription;
                _clientSubscription = value;
                if (!ReferenceEquals(_clientSubscription, oldValue))
                    OnClientSubscriptionChange(oldValue);
            }
        }
        /// <summary>
        /// Opaque value copied onto the SDK item's Handle in SetupSdkMonitoredItem; setting it
        /// later has no effect on an SDK item already created.
        /// </summary>
        [CanBeNull]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public object SdkHandle { get; set; }

        /// <summary>
        /// Set only from within the assembly; this class itself does not read it.
        /// </summary>
        public double SubscriptionPublishingInterval { get; internal set; }

        public void ForceRetrial()
        {
            // Hands the request to the shared state object; Reconnector later asks that same
            // object whether a reconnect is due.
            _monitoredItemState.ForceRetrial();
        }

        /// <summary>
        /// Gets the client session of the internal client subscription.
        /// </summary>
        [CanBeNull]
        public UAClientSession InternalClientSession
        {
            get
            {
                // Derived from the captured InternalClientSubscription rather than
                // ClientSubscription, so it stays available after a subscription change until
                // FinalizeInternalDisconnect runs; null when no subscription is captured.
                if (InternalClientSubscription != null)
                    return InternalClientSubscription.InternalClientSession;

                return null;
            }
        }

        /// <summary>
        /// Captured from ClientSubscription when the SDK item is created and cleared by
        /// FinalizeInternalDisconnect; the Check methods and OnDeleteError reach the session and
        /// sibling items through it.
        /// </summary>
        [CanBeNull]
        protected UAClientSubscription InternalClientSubscription { get; private set; }

        /// <summary>
        /// Must be set before SetupSdkMonitoredItem runs, which refuses a null value and copies it
        /// into StartNodeId.
        /// </summary>
        [CanBeNull, CLSCompliant(false)]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        protected internal Opc.Ua.NodeId SdkNodeId { get; set; }

        /// <summary>
        /// The SDK item currently owned by this object; set in CreateAndAddToSdkSubscription and
        /// cleared at the start of InternalDisconnect. Null means no SDK item exists, which
        /// ResetAttributesModified and UpdateException treat as nothing to read.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [CanBeNull, CLSCompliant(false)]
        protected ToolkitMonitoredItem SdkMonitoredItem { get; private set; }


        /// <summary>
        /// Creates an instance of <see cref="UAClientMonitoredItemState"/>.
        /// </summary>
        [NotNull]
        protected virtual UAClientMonitoredItemState CreateClientMonitoredItemState()
        {
            // Override to supply a derived state type; it is called once, from the constructor.
            return new UAClientMonitoredItemState(this);
        }

        /// <summary>
        /// Creates the corresponding SDK monitored item. Override in derived classes.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [CLSCompliant(false), NotNull]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        protected virtual ToolkitMonitoredItem NewSdkMonitoredItem([NotNull] Opc.Ua.Client.MonitoredItem sdkMonitoredItemTemplate)
        {
            Contract.Requires<ArgumentNullException>(sdkMonitoredItemTemplate != null, "sdkMonitoredItemTemplate");

            Opc.Ua.Client.MonitoredItem sdkTempItemTemplate = null;
            // The factory delegate is read outside the SDK action and invoked only inside
            // PerformSdkAction, which wraps the call under the given name.
            Func<Opc.Ua.Client.MonitoredItem, Opc.Ua.Client.MonitoredItem> newMonitoredItem1 = ObjectFactory.NewMonitoredItem1;
            Exception sdkResult = UAEngineBase.PerformSdkAction(UASdkCallType.Object, "ObjectFactory.NewMonitoredItem1",
                delegate
                {
                    sdkTempItemTemplate = newMonitoredItem1(sdkMonitoredItemTemplate);
                });
            // The explicit cast throws InvalidCastException if the factory produced a different
            // MonitoredItem type. The back-link set next lets the SDK item reach this object.
            ToolkitMonitoredItem sdkMonitoredItem = (ToolkitMonitoredItem) sdkTempItemTemplate;
            sdkMonitoredItem.ClientMonitoredItem = this;
            return sdkMonitoredItem;
        }

        /// <summary>
        /// Hook called by the ClientSubscription setter after a reference change; empty here.
        /// </summary>
        protected virtual void OnClientSubscriptionChange([CanBeNull] UAClientSubscription oldValue)
        {
        }
        /// <summary>
        /// Hook called while the lock on the state object is held, so overrides run under that lock
        /// and should not wait on other threads that need it.
        /// </summary>
        protected virtual void OnMonitoredItemExceptionChange([CanBeNull] Exception oldValue)
        {
        }

        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "sdk")]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [SecuritySafeCritical]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Sdk")]
        protected virtual void OnSdkNotification(
            [NotNull] Opc.Ua.Client.MonitoredItem sdkMonitoredItem, [NotNull] MonitoredItemNotificationEventArgs sdkMonitoredItemNotificationEventArgs)
        {
            // Only checks its arguments here; derived classes supply the handling of
            // notifications. It is reached through MonitoredItem_Notification.
            Contract.Requires<ArgumentNullException>(sdkMonitoredItem != null, "sdkMonitoredItem");
            Contract.Requires<ArgumentNullException>(sdkMonitoredItemNotificationEventArgs != null, "sdkMonitoredItemNotificationEventArgs");
        }

        [SecuritySafeCritical]
        protected override void OnSubscriptionChange([CanBeNull] UASubscription oldValue)
        {
            // The base update runs first so Subscription already holds the new value. The cast
            // accepts null but throws InvalidCastException for a subscription that is not a
            // UAClientSubscription.
            base.OnSubscriptionChange(oldValue);
            ClientSubscription = (UAClientSubscription) Subscription;
        }

        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [CLSCompliant(false)]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected virtual void SetupSdkMonitoredItem([NotNull] ToolkitMonitoredItem sdkMonitoredItem)
        {
            Contract.Requires<ArgumentNullException>(sdkMonitoredItem != null, "sdkMonitoredItem");
            // SdkNodeId has to be assigned beforehand; otherwise the call fails with
            // InvalidOperationException carrying a resource message.
            Contract.Requires<InvalidOperationException>(SdkNodeId != null, Resource1.UAClientMonitoredItem_SetupSdkMonitoredItem_SdkNodeId_Null);

            // Order matters: the node comes first, then the entry's own settings, then the handle,
            // and the handler is attached last; DestroySdkMonitoredItem detaches the same handler.
            sdkMonitoredItem.StartNodeId = this.SdkNodeId;
            MonitoringEntry.SetupSdkMonitoredItem(sdkMonitoredItem);
            sdkMonitoredItem.Handle = SdkHandle;
            sdkMonitoredItem.Notification += MonitoredItem_Notification;
        }

        [CanBeNull]
        protected internal Exception MonitoredItemException
        {
            // Read without taking the lock, while the setter writes under it.
            get { return _monitoredItemState.Exception; }
            set
            {
                Exception oldValue;
                // Locking the state object keeps the read, the write and the change hook together,
                // so two concurrent setters cannot both see the same old value. Setting the same
                // exception instance again does not raise the hook.
                lock (_monitoredItemState)
                {
                    oldValue = _monitoredItemState.Exception;
                    _monitoredItemState.Exception = value;
                    if (!ReferenceEquals(_monitoredItemState.Exception, oldValue))
                        OnMonitoredItemExceptionChange(oldValue);
                }
            }
        }

        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "sdk")]
        protected internal virtual void OnDeleteError(uint monitoredItemId, StatusCode sdkResult)
        {
            // Requires a captured session, because the endpoint and the counters come from it.
            Contract.Requires<InvalidOperationException>(InternalClientSession != null, Resource1.UAClientMonitoredItemBase_OnDeleteError_InternalClientSessionNull);
            uint sdkStatusCode = sdkResult.Code;

            string endpointUrl = InternalClientSession.EndpointDescriptor.UrlString;
            string nodeArgument = MonitoringEntry.NodeDescriptor.ArgumentString;

            // The counter is keyed by name and status code, so each distinct delete failure code
            // is logged only while its returned count is at most 1; later repeats are only
            // counted.
            int counter = InternalClientSession.Counters.Increment("MonitoredItemDeleteError", sdkStatusCode);
            if (counter <= 1)
                UAEngineEventSource.Log.MonitoredItemDeleteError(endpointUrl, sdkStatusCode,
                    monitoredItemId, nodeArgument, sdkResult.ToString());
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        internal void CreateAndAddToSdkSubscription([NotNull] Subscription sdkSubscription)
        {
            // Captures the current subscription so InternalClientSession and sibling lookups keep
            // working even if ClientSubscription changes before disconnect.
            InternalClientSubscription = ClientSubscription;
            // The subscription's DefaultItem serves as the template for the new item's settings
            // before this item's own setup is applied.
            Opc.Ua.Client.MonitoredItem sdkTemplateMonitoredItem = sdkSubscription.DefaultItem;
            ToolkitMonitoredItem sdkMonitoredItem = CreateSdkMonitoredItem(sdkTemplateMonitoredItem);
            // Stored before AddItem so the item is reachable through SdkMonitoredItem during and
            // after the add.
            SdkMonitoredItem = sdkMonitoredItem;

            Exception sdkException2 = UAEngineBase.PerformSdkAction(UASdkCallType.Object, "Subscription.AddItem",
                delegate
                    {
                        sdkSubscription.AddItem(sdkMonitoredItem);
                    });

            // A fresh SDK item starts with no recorded exception; the change hook fires only if
            // one was held before.
            MonitoredItemException = null;
        }

        internal void Disconnect([CanBeNull] Subscription sdkSubscription, bool affectSdkMonitoredItem)
        {
            // Thin internal entry point; InternalDisconnect holds the two modes.
            InternalDisconnect(sdkSubscription, affectSdkMonitoredItem);
        }

        internal virtual void ExceptionApplyingChanges([NotNull] UAClientSubscriptionBase clientSubscription, [CanBeNull] Exception subscriptionException)
        {
            // A null exception leaves the current value in place, so this path only replaces
            // errors and never clears them.
            if (subscriptionException != null)
                MonitoredItemException = subscriptionException;
        }

        internal void FinalizeInternalDisconnect()
        {
            InternalClientSubscription = null;
        }

        internal void Reconnector()
        {
            // Acts only when the state object reports a reconnect is due now and the subscription
            // has a session; otherwise the call does nothing and can be repeated.
            if (_monitoredItemState.NeedsReconnectNow())
            {
                if (ClientSubscription.Session != null)
                    ClientSubscription.ConnectMonitoredItem(this);
            }
        }

        internal void Refresh()
        {
            // Re-applies the entry's settings to the current SDK item, which may be null after a
            // disconnect.
            MonitoringEntry.UpdateSdkMonitoredItem(SdkMonitoredItem);
        }

        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        internal void ResetAttributesModified()
        {
            // Nothing to reset when no SDK item exists.
            if (SdkMonitoredItem == null)
                return;
            SdkMonitoredItem.SetInternalAttributesModified(false);
        }

        internal virtual void SubscriptionExceptionChanged(
            [NotNull] UAClientSubscriptionBase clientSubscription, [CanBeNull] Exception oldValue)
        {
            // Copies the subscription's current exception onto this item; a null exception leaves
            // the item's own exception untouched.
            Exception newException = clientSubscription.SubscriptionException;
            if (newException != null)
                MonitoredItemException = newException;
        }

        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        internal void UpdateException()
        {
            // Without an SDK item there is no status to read, so any held exception is cleared.
            if (SdkMonitoredItem == null)
            {
                MonitoredItemException = null;
                return;
            }
            MonitoredItemStatus sdkMonitoredItemStatus = SdkMonitoredItem.Status;
            Opc.Ua.ServiceResult sdkServiceResult = sdkMonitoredItemStatus.Error;
            UAServiceException exception;
            // A null Error means the status carries no error and clears the exception; otherwise
            // the service result becomes a UAServiceException.
            if (sdkServiceResult == null)
                exception = null;
            else
            {
                exception = UAServiceException.FromServiceResult(sdkServiceResult);
                // The exception has not been thrown, so it is given the current stack trace text,
                // cut by SubstringFromOccurrence at the second NewLine.
                exception.SetStackTrace(Environment.StackTrace.SubstringFromOccurrence(Environment.NewLine, 2, StringComparison.Ordinal));
            }

            MonitoredItemException = exception;
        }

        [NotNull]
        private ToolkitMonitoredItem CreateSdkMonitoredItem([NotNull] Opc.Ua.Client.MonitoredItem sdkMonitoredItemTemplate)
        {
            // The virtual factory creates the item, then the virtual setup configures it; both can
            // be overridden and always run in that order.
            ToolkitMonitoredItem sdkMonitoredItem = NewSdkMonitoredItem(sdkMonitoredItemTemplate);
            SetupSdkMonitoredItem(sdkMonitoredItem);
            return sdkMonitoredItem;
        }

        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        private void DestroySdkMonitoredItem([NotNull] Opc.Ua.Client.MonitoredItem sdkMonitoredItem)
        {
            // Detaches the handler attached in SetupSdkMonitoredItem so the removed SDK item no
            // longer calls into this object.
            sdkMonitoredItem.Notification -= MonitoredItem_Notification;
        }

        private void InternalDisconnect([CanBeNull] Subscription sdkSubscription, bool affectSdkMonitoredItem)
        {
            // The field is cleared first in both modes, so this object no longer refers to the SDK
            // item whatever happens next.
            Opc.Ua.Client.MonitoredItem sdkMonitoredItem = SdkMonitoredItem;
            SdkMonitoredItem = null;

            // With affectSdkMonitoredItem true the item is removed from the SDK subscription and
            // unhooked, but InternalClientSubscription is kept; with false the SDK item is left
            // attached and only the captured subscription is released.
            if (affectSdkMonitoredItem && sdkMonitoredItem != null)
            {
                RemoveFromSdkSubscriptionAndDestroy(sdkSubscription, sdkMonitoredItem);
            }

            if (!affectSdkMonitoredItem)
            {
                FinalizeInternalDisconnect();
            }
        }

        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        private void MonitoredItem_Notification([NotNull] Opc.Ua.Client.MonitoredItem sdkMonitoredItem,
            [NotNull] MonitoredItemNotificationEventArgs sdkMonitoredItemNotificationEventArgs)
        {
            // SdkCallbackEnvelope wraps the SDK callback under the given name, and the virtual
            // handler runs inside it.
            UAEngineBase.SdkCallbackEnvelope("MonitoredItem.Notification",
                delegate
                {
                    OnSdkNotification(sdkMonitoredItem, sdkMonitoredItemNotificationEventArgs);
                });
        }

        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        private void RemoveFromSdkSubscriptionAndDestroy([NotNull] Opc.Ua.Client.Subscription sdkSubscription, [NotNull] Opc.Ua.Client.MonitoredItem sdkMonitoredItem)
        {
            // The handler is detached after the removal call returns.
            Exception sdkException = UAEngineBase.PerformSdkAction(UASdkCallType.Object, "Subscription.RemoveItem",
                delegate
                    {
                        sdkSubscription.RemoveItem(sdkMonitoredItem);
                    });

            DestroySdkMonitoredItem(sdkMonitoredItem);
        }


        [System.Diagnostics.Contracts.Pure, JetBrains.Annotations.Pure]
        private static bool IsValidRevisedQueueSize(uint revisedQueueSize)
        {
            // A revised queue size of 0 is treated as invalid; any other value passes.
            return revisedQueueSize != 0;
        }

        [System.Diagnostics.Contracts.Pure, JetBrains.Annotations.Pure]
        private static bool IsValidRevisedSamplingInterval(double revisedSamplingInterval)
        {
            // NaN and negative intervals are invalid; 0 and positive infinity pass.
            return !double.IsNaN(revisedSamplingInterval) && 0 <= revisedSamplingInterval;
        }

        [CanBeNull]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Sdk")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "sdk")]
        public Exception CheckSdkMonitoredItemCreateResult(
            [NotNull] MonitoredItemCreateResult sdkMonitoredItemCreateResult, [NotNull] MonitoredItemCreateRequest sdkMonitoredItemCreateRequest)
        {
            Contract.Requires<ArgumentNullException>(sdkMonitoredItemCreateResult != null, "sdkMonitoredItemCreateResult");
            Contract.Requires<ArgumentNullException>(sdkMonitoredItemCreateRequest != null, "sdkMonitoredItemCreateRequest");
            Contract.Requires(sdkMonitoredItemCreateRequest.RequestedParameters != null);

            // A failed create is not examined further and yields null; good results are checked in
            // the order id, sampling interval, queue size, and the first exception found is
            // returned.
            if (!StatusCode.IsGood(sdkMonitoredItemCreateResult.StatusCode))
                return null;

            Exception exception;
            // The id check is optional and runs only when the parameters ask for it.
            if (ClientMonitoredItemParameters.CheckMonitoredItemId)
            {
                exception = CheckMonitoredItemId(sdkMonitoredItemCreateResult.MonitoredItemId);
                if (exception != null)
                    return exception;
            }

            exception = CheckRevisedSamplingInterval(
                sdkMonitoredItemCreateResult.RevisedSamplingInterval, sdkMonitoredItemCreateRequest.RequestedParameters);
            if (exception != null)
                return exception;

            exception = CheckRevisedQueueSize(
                sdkMonitoredItemCreateResult.RevisedQueueSize, sdkMonitoredItemCreateRequest.RequestedParameters);
            if (exception != null)
                return exception;

            return null;
        }

        [CanBeNull]
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "sdkResult")]
        internal Exception CheckSdkMonitoredItemDeleteResult(StatusCode sdkResult)
        {
            // Always returns null; the delete result is not checked.
            return null;
        }

        [CanBeNull]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "sdk")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Sdk")]
        
        public Exception CheckSdkMonitoredItemModifyResult(
            [NotNull] MonitoredItemModifyResult sdkMonitoredItemModifyResult, [NotNull] MonitoredItemModifyRequest sdkMonitoredItemModifyRequest)
        {
            Contract.Requires<ArgumentNullException>(sdkMonitoredItemModifyResult != null, "sdkMonitoredItemModifyResult");
            Contract.Requires<ArgumentNullException>(sdkMonitoredItemModifyRequest != null, "sdkMonitoredItemModifyRequest");
            Contract.Requires(sdkMonitoredItemModifyRequest.RequestedParameters != null);

            // Same as the create check minus the id check, since MonitoredItemModifyResult carries
            // no id.
            if (!StatusCode.IsGood(sdkMonitoredItemModifyResult.StatusCode))
                return null;

            Exception exception;
            exception = CheckRevisedSamplingInterval(
                sdkMonitoredItemModifyResult.RevisedSamplingInterval, sdkMonitoredItemModifyRequest.RequestedParameters);
            if (exception != null)
                return exception;

            exception = CheckRevisedQueueSize(
                sdkMonitoredItemModifyResult.RevisedQueueSize, sdkMonitoredItemModifyRequest.RequestedParameters);
            if (exception != null)
                return exception;

            return null;
        }

        [CanBeNull]
        private Exception CheckMonitoredItemId(uint monitoredItemId)
        {
            // An id rejected by IsValidIntegerId gives error 4201; the occurrence is counted on
            // the session and logged only while the returned count is at most 1.
            if (!UAUtilities.IsValidIntegerId(monitoredItemId))
            {
                var endpointUrl = InternalClientSession.EndpointDescriptor.UrlString;
                int invalidMonitoredItemIdCounter = InternalClientSession.Counters.Increment("MonitoredItemIdInvalid");
                if (invalidMonitoredItemIdCounter <= 1)
                    UAEngineEventSource.Log.MonitoredItemIdInvalid(endpointUrl, monitoredItemId);

                return UAClientEngineException.Create(4201, null, endpointUrl, monitoredItemId);
            }

            // Searches the captured subscription for another item whose SDK status is good and
            // already holds the same id; a match gives error 4202.
            UAClientMonitoredItem duplicateUsedMonitoredItem = InternalClientSubscription.FindMonitoredItem(
                delegate(UAClientMonitoredItem monitoredItem)
                {
                    return IsOffendingMonitoredItemId(monitoredItem, monitoredItemId);
                });
            if (duplicateUsedMonitoredItem != null)
            {
                var endpointUrl = InternalClientSession.EndpointDescriptor.UrlString;
                int duplicateMonitoredItemIdCounter =
                    InternalClientSession.Counters.Increment("MonitoredItemIdDuplicate");
                if (duplicateMonitoredItemIdCounter <= 1)
                    UAEngineEventSource.Log.MonitoredItemIdDuplicate(endpointUrl, monitoredItemId);

                return UAClientEngineException.Create(4202, null,
                    endpointUrl, monitoredItemId);
            }

            return null;
        }

        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [CanBeNull]
        private Exception CheckRevisedQueueSize(uint revisedQueueSize, [NotNull] MonitoringParameters sdkRequestedMonitoringParameters)
        {
            // A revised size of 0 is logged as invalid, and when RequireValidRevisedQueueSize is
            // set it becomes error 4204; otherwise checking stops here and null is returned.
            if (!IsValidRevisedQueueSize(revisedQueueSize))
            {
                var endpointUrl = InternalClientSession.EndpointDescriptor.UrlString;
                int counter = InternalClientSession.Counters.Increment("RevisedQueueSizeInvalid");
                if (counter <= 1)
                    UAEngineEventSource.Log.RevisedQueueSizeInvalid(endpointUrl, revisedQueueSize);

                if (ClientMonitoredItemParameters.RequireValidRevisedQueueSize)
                    return UAClientEngineException.Create(4204, "MonitoredItem.RequireValidRevisedQueueSize", null,
                        endpointUrl, revisedQueueSize);
                else
                    return null;
            }

            uint requestedQueueSize = sdkRequestedMonitoringParameters.QueueSize;
            // A requested size of 0 is treated as 1, so requested 0 and revised 1 raise nothing.
            uint effectiveQueueSize = requestedQueueSize == 0 ? 1 : requestedQueueSize;

            // When one entry was asked for, any other revised size is logged; for requested 1 and
            // revised 3 this fires, and the tolerance checks below also log 3 as different, since
            // 3 lies between 1/6 and 6.
            if (effectiveQueueSize == 1 && revisedQueueSize != 1)
            {
                var endpointUrl = InternalClientSession.EndpointDescriptor.UrlString;
                int counter = InternalClientSession.Counters.Increment("RevisedQueueSizeIsNotOne");
                if (counter <= 1)
                    UAEngineEventSource.Log.RevisedQueueSizeIsNotOne(endpointUrl, revisedQueueSize);
            }

            // The tolerance band runs from the effective size divided by 6 up to the effective
            // size times 6. For requested 10 the band is about 1.67 to 60: revised 1 is below, 61
            // is above, 8 is different, and 10 raises nothing.
            const float preLimitDivisor = 6f;
            const float postLimitRatio = 6f;

            // Check if smaller than the lower tolerance limit
            double preLimit = effectiveQueueSize / preLimitDivisor;
            if (revisedQueueSize < preLimit)
            {
                var endpointUrl = InternalClientSession.EndpointDescriptor.UrlString;
                int counter = InternalClientSession.Counters.Increment("RevisedQueueSizeBelowTolerance");
                if (counter <= 1)
                    UAEngineEventSource.Log.RevisedQueueSizeBelowToleranceRange(endpointUrl, revisedQueueSize, effectiveQueueSize);
            }
            else
            {
                // Check if greater than the upper tolerance limit
                double postLimit = effectiveQueueSize * postLimitRatio;
                if (revisedQueueSize > postLimit)
                {
                    var endpointUrl = InternalClientSession.EndpointDescriptor.UrlString;
                    int counter = InternalClientSession.Counters.Increment("RevisedQueueSizeAboveTolerance");
                    if (counter <= 1)
                        UAEngineEventSource.Log.RevisedQueueSizeAboveToleranceRange(endpointUrl, revisedQueueSize, effectiveQueueSize);
                }
                else
                {
                    if (revisedQueueSize != effectiveQueueSize)
                    {
                        // Within the tolerance range but different
                        var endpointUrl = InternalClientSession.EndpointDescriptor.UrlString;
                        int counter = InternalClientSession.Counters.Increment("RevisedQueueSizeDifferent");
                        if (counter <= 1)
                            UAEngineEventSource.Log.RevisedQueueSizeDifferent(endpointUrl, revisedQueueSize, effectiveQueueSize);
                    }
                }
            }
            // Tolerance findings are only logged; apart from the invalid case, no queue size
            // yields an exception.
            return null;
        }

        [CanBeNull]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        private Exception CheckRevisedSamplingInterval(double revisedSamplingInterval, [NotNull] MonitoringParameters sdkRequestedMonitoringParameters)
        {
            // An invalid interval is logged and, with RequireValidRevisedSamplingInterval set,
            // returned as error 4203; without that flag the method goes on to the tolerance
            // checks, where a NaN value fails both range comparisons and is then counted as
            // different.
            if (!IsValidRevisedSamplingInterval(revisedSamplingInterval))
            {
                var endpointUrl = InternalClientSession.EndpointDescriptor.UrlString;
                int counter = InternalClientSession.Counters.Increment("RevisedSamplingIntervalInvalid");
                if (counter <= 1)
                    UAEngineEventSource.Log.RevisedSamplingIntervalInvalid(endpointUrl, revisedSamplingInterval);

                if (ClientMonitoredItemParameters.RequireValidRevisedSamplingInterval)
                    return UAClientEngineException.Create(4203, null,
                        endpointUrl, revisedSamplingInterval);
            }

            double requestedSamplingInterval = sdkRequestedMonitoringParameters.SamplingInterval;

            // Exactness should not be checked for "really fast" sampling, where client has no control.
            if (requestedSamplingInterval > 0)
            {
                // Same band of one sixth to six times the request: for a requested 1000 ms,
                // revised 100 is below, 7000 is above, 500 is different, and 1000 raises nothing.
                const double preLimitDivisor = 6d;
                const double postLimitRatio = 6d;

                // Check if smaller than the lower tolerance limit
                double preLimit = requestedSamplingInterval / preLimitDivisor;
                if (revisedSamplingInterval < preLimit)
                {
                    var endpointUrl = InternalClientSession.EndpointDescriptor.UrlString;
                    int counter = InternalClientSession.Counters.Increment("RevisedSamplingIntervalBelowTolerance");
                    if (counter <= 1)
                        UAEngineEventSource.Log.RevisedSamplingIntervalBelowToleranceRange(endpointUrl, revisedSamplingInterval, requestedSamplingInterval);
                }
                else
                {
                    // Check if greater than the upper tolerance limit
                    double postLimit = requestedSamplingInterval * postLimitRatio;
                    if (revisedSamplingInterval > postLimit)
                    {
                        var endpointUrl = InternalClientSession.EndpointDescriptor.UrlString;
                        int counter = InternalClientSession.Counters.Increment("RevisedSamplingIntervalAboveTolerance");
                        if (counter <= 1)
                            UAEngineEventSource.Log.RevisedSamplingIntervalAboveToleranceRange(endpointUrl, revisedSamplingInterval, requestedSamplingInterval);
                    }
                    else
                    {
                        if (revisedSamplingInterval != requestedSamplingInterval)
                        {
                            // Within the tolerance range but different
                            var endpointUrl = InternalClientSession.EndpointDescriptor.UrlString;
                            int counter = InternalClientSession.Counters.Increment("RevisedSamplingIntervalDifferent");
                            if (counter <= 1)
                                UAEngineEventSource.Log.RevisedSamplingIntervalDifferent(endpointUrl, revisedSamplingInterval, requestedSamplingInterval);
                        }
                    }
                }
            }
            // As in the queue check, the tolerance results are only logged.
            return null;
        }

        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        private bool IsOffendingMonitoredItemId(
            [NotNull] UAClientMonitoredItemBase clientMonitoredItem, uint disallowedMonitoredItemId)
        {
            // The item being checked never conflicts with itself, and items with no SDK item are
            // skipped.
            if (ReferenceEquals(clientMonitoredItem, this))
                return false;

            Opc.Ua.Client.MonitoredItem sdkMonitoredItem = clientMonitoredItem.SdkMonitoredItem;
            if (sdkMonitoredItem == null)
                return false;
            MonitoredItemStatus sdkMonitoredItemStatus = sdkMonitoredItem.Status;
            Opc.Ua.ServiceResult sdkServiceResult = sdkMonitoredItemStatus.Error;
            bool isGood = false;

            // IsGood is evaluated inside PerformSdkAction with diagnostic details describing the
            // status and the result; if that action does not complete, isGood stays false and the
            // item is not treated as a conflict.
            Exception sdkException = UAEngineBase.PerformSdkAction(UASdkCallType.Object, "ServiceResult.IsGood",
                diagnostics => diagnostics.Details = string.Format(CultureInfo.InvariantCulture, "status = \"{0}\"", sdkServiceResult),
                diagnostics => diagnostics.Details = string.Format(CultureInfo.InvariantCulture, "@ = {0}", isGood),
                delegate { isGood = Opc.Ua.ServiceResult.IsGood(sdkServiceResult); });

            if (!isGood)
                return false;

            // Only items whose SDK status is good and whose status Id equals the new id count as
            // duplicates.
            return sdkMonitoredItemStatus.Id == disallowedMonitoredItemId;
        }


        /// <summary>
        /// Backing field for ClientSubscription, hidden from the debugger's view.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [CanBeNull]
        private UAClientSubscription _clientSubscription;
        /// <summary>
        /// Holds the exception and retrial state and doubles as the lock object for
        /// MonitoredItemException; readonly so the lock target never changes.
        /// </summary>
        [NotNull]
        private readonly UAClientMonitoredItemState _monitoredItemState;
        /// <summary>
        /// Set to a non-null default by the constructor and guarded against null by the property
        /// setter.
        /// </summary>
        private UAClientMonitoredItemParameters _clientMonitoredItemParameters;
    }
}
