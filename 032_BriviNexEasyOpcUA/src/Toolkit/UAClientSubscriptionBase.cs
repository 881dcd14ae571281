/*
 * Implements a client-side OPC UA subscription on top of UASubscription. It links the subscription
 * to a client session and an SDK subscription shim, and queues SDK publish-status notifications.
 * Each subscription also owns a state object that a virtual factory creates in the constructor.
 * Several property setters compare the old and new values and call a virtual change hook only when
 * the value actually changed. Most SDK-facing members first require a non-null Session, and many
 * also require that Session is serialized, before touching the SDK subscription. Disposal follows
 * the standard Dispose/finalizer pattern and guards against a second run with a flag.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.Contracts;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;
using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Collections.ThreadSafe;
using BriviNex.BaseLib.Diagnostics;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;
using BriviNex.BaseLib.Threading;
using BriviNex.EasyOpc.UA.Core.UA;
#pragma warning disable 1591

namespace BriviNex.EasyOpc.UA.Toolkit
{
#pragma warning disable 618
[ComVisible(false)]
[SecuritySafeCritical]
[CLSCompliant(false)]
[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
public partial class UAClientSubscriptionBase : UASubscription, IDisposable
#pragma warning restore 618
{
    /// <summary>
    /// Calls the virtual CreateClientSubscriptionState from the constructor, so a derived override
    /// runs before the derived constructor body has executed and must not depend on fields that
    /// body sets.
    /// </summary>
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public UAClientSubscriptionBase([NotNull] UASubscriptionParameters subscriptionParameters)
        : base(subscriptionParameters)
    {
        ContractUtils.RequiresNotNull(subscriptionParameters, "subscriptionParameters");
        // The state object is assigned only here; SubscriptionException reads it and also uses it
        // as its lock object.
        _subscriptionState = CreateClientSubscriptionState();
    }

    #region "Destructor"
    [SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposableCorrectly")]
    ~UAClientSubscriptionBase()
    {
        // Passing false tells Dispose(bool) that the call comes from the finalizer rather than
        // from Dispose().
        Dispose(false);
    }
    #endregion

    /// <summary>
    /// A null result means there is no exception to report for the SDK subscription; the shim
    /// argument must be non-null.
    /// </summary>
    [CanBeNull]
    private static Exception ApplySdkSubscriptionChanges(
        [NotNull] BriviNex.EasyOpc.UA.Sdk.Shims.SubscriptionShim sdkSubscription
        )
    {
        ContractUtils.RequiresNotNull(sdkSubscription, "sdkSubscription");

        Exception result = null;

        return result;
    }

    /// <summary>
    /// Backing field for ClientSession; write it through the property so that OnClientSessionChange
    /// fires.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [CanBeNull]
    private UAClientSession _clientSession;

    /// <summary>
    /// Set by Dispose(bool) so that a repeated dispose call returns early.
    /// </summary>
    private bool _disposed;

    private int _publishingRecoveredTick;

    /// <summary>
    /// Backing field for PublishingStopped; write it through the property so that
    /// OnPublishingStoppedChange fires.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool _publishingStopped;

    private int _publishingStoppedTick;

    /// <summary>
    /// Holds pending publish-status entries; both EnqueueSdkPublishStatusChanged and
    /// ConsumeSdkPublishStatusChangedQueue throw if it is null when called.
    /// </summary>
    [CanBeNull]
    private ThreadSafeQueue<UAPublishStatusChangedEntry> _sdkPublishStatusChangedQueue;

    /// <summary>
    /// EnqueueSdkPublishStatusChanged requires this to be set, so the queueing path only works
    /// while an SDK subscription is attached.
    /// </summary>
    [CanBeNull]
    private BriviNex.EasyOpc.UA.Sdk.Shims.SubscriptionShim _sdkSubscription;

    [NotNull]
    private readonly UAClientSubscriptionState _subscriptionState;

    /// <summary>
    /// Initialized inline, so it exists before the constructor body runs; ObjectInvariant requires
    /// it to be non-null.
    /// </summary>
    [NotNull]
    private readonly InterlockedExecutionRegion _sdkPublishStatusChangedRegion = new InterlockedExecutionRegion();

    [CanBeNull]
    public UAClientSession ClientSession
    {
        get
        { return _clientSession; }

        // Compares references, so assigning the same session again does not call
        // OnClientSessionChange; OnSessionChange is the caller that keeps this in step with
        // Session.
        private set
        {
            var oldValue = _clientSession;
            _clientSession = value;

            if (_clientSession != oldValue)
                OnClientSessionChange(oldValue);
        }
    }

    /// <summary>
    /// ObjectInvariant requires a non-null value, and the InvalidValue attribute declares that null
    /// corresponds to ArgumentNullException.
    /// </summary>
    [NotNull]
    [InvalidValue(null, typeof(ArgumentNullException))]
    public BriviNex.EasyOpc.UA.Engine.UAClientSubscriptionParameters ClientSubscriptionParameters
    {
        [DebuggerStepThrough]
        get;
        set;
    }

    #region "SubscriptionException" property implementation

    [CanBeNull]
    public Exception SubscriptionException
    {
        [DebuggerStepThrough]
        get { return _subscriptionState.Exception; }

        // The compare, the assignment and the OnSubscriptionExceptionChange call all run inside
        // the lock on the state object, so an override of that hook executes while the lock is
        // held.
        private set
        {
            lock (_subscriptionState)
            {
                var oldValue = _subscriptionState.Exception;
                _subscriptionState.Exception = value;

                if (_subscriptionState.Exception != oldValue)
                    OnSubscriptionExceptionChange(oldValue);
            }
        }
    }
    #endregion

    #region "SubscriptionWarnings" property implementation

    /// <summary>
    /// Only this class can replace the list, and ObjectInvariant requires it to be non-null.
    /// </summary>
    [NotNull]
    [InvalidValue(null, typeof(ArgumentNullException))]
    [SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
    public List<Exception> SubscriptionWarnings
    {
        [DebuggerStepThrough]
        get;
        private set;
    }
    #endregion

    #region "Connect" method implementation

    /// <summary>
    /// Throws InvalidOperationException when the subscription has no Session.
    /// </summary>
    public void Connect()
    {
        Contract.Requires<InvalidOperationException>(Session != null);
    }

    #endregion

    #region "ExternalDisconnect" method implementation

    /// <summary>
    /// Like Connect, throws InvalidOperationException when no Session is attached.
    /// </summary>
    public void ExternalDisconnect()
    {
        Contract.Requires<InvalidOperationException>(Session != null);
    }

    #endregion

    public void Dispose()
    {
        // Suppressing finalization after the managed dispose keeps the finalizer from calling
        // Dispose(false) later.
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    #region "FindMonitoredItem" method implementation

    /// <summary>
    /// Hides a base-class member of the same name (CA1061). The predicate must be non-null, and a
    /// null result means no item matched.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1061:DoNotHideBaseClassMethods")]
    [CanBeNull]
    public UAClientMonitoredItem FindMonitoredItem([NotNull] Func<UAClientMonitoredItem, bool> predicate)
    {
        ContractUtils.RequiresNotNull(predicate, "predicate");

        UAClientMonitoredItem result = null;

        return result;
    }

    #endregion

    /// <summary>
    /// Requires a Session, as Connect does.
    /// </summary>
    public void ForceRetrial()
    {
        Contract.Requires<InvalidOperationException>(Session != null);
    }

#region "LockMonitoredItems" method implementation

    /// <summary>
    /// Delegates to Locker; each call must be paired with UnlockMonitoredItems to release the lock.
    /// </summary>
    public void LockMonitoredItems()
    {
        Locker.Lock();
    }

    public void UnlockMonitoredItems()
    {
        Locker.Unlock();
    }

    #region "Protected & Internal fields"
    [CanBeNull]
    protected internal UAClientSession InternalClientSession { get; private set; }

    /// <summary>
    /// ObjectInvariant requires Locker to be non-null, so LockMonitoredItems and
    /// UnlockMonitoredItems can dereference it without checks.
    /// </summary>
    [NotNull]
    protected UAClientSubscriptionLocker Locker { get; private set; }

    [CanBeNull]
    [CLSCompliant(false)]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    protected Opc.Ua.Client.Session SdkSession { get; private set; }
#endregion

    /// <summary>
    /// The setter fires OnPublishingStoppedChange only on a real change, and that hook throws when
    /// ClientSession is null, so this flag must change only while a client session is attached.
    /// </summary>
    protected internal bool PublishingStopped
    {
        [DebuggerStepThrough]
        get
        { return _publishingStopped; }

        private set
        {
            bool oldValue = _publishingStopped;
            _publishingStopped = value;

            if (_publishingStopped != oldValue)
                OnPublishingStoppedChange(oldValue);
        }
    }

    [SecuritySafeCritical]
    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    protected override void AfterMonitoredItemAdded([NotNull] UAMonitoredItem monitoredItem)
    {
        // The base handler runs first; the rest is skipped when there is no Session.
        base.AfterMonitoredItemAdded(monitoredItem);

        if (Session == null)
            return;

        // Monitored items in this subscription must be UAClientMonitoredItem; any other type
        // throws InvalidCastException here.
        var item = (UAClientMonitoredItem)monitoredItem;

        // Reads the SDK subscription under the session's Serialize lock, then copies its current
        // publishing interval to the new item; without an SDK subscription the item keeps its
        // existing value.
        lock (Session.Serialize)
        {
            var sdkSubscription = GetSdkSubscription();
            if (sdkSubscription != null)
                item.SubscriptionPublishingInterval = sdkSubscription.CurrentPublishingInterval;
        }
    }

    /// <summary>
    /// Called from the constructor; overrides must return a non-null object, as the
    /// EnsuresNotNullResult contract states.
    /// </summary>
    [NotNull]
    protected virtual UAClientSubscriptionState CreateClientSubscriptionState()
    {
        ContractUtils.EnsuresNotNullResult<UAClientSubscriptionState>();
        UAClientSubscriptionState result = null;

        return result;
    }

    protected virtual void Dispose(bool disposing)
    {
        // Makes Dispose idempotent: the first call sets the flag, and later calls return here.
        if (_disposed)
            return;

        _disposed = true;
    }

    /// <summary>
    /// Creates a SDK temporary subscription object
    /// </summary>
    [CLSCompliant(false)]
    [NotNull]
    [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    protected virtual ToolkitSubscription NewSdkSubscription([NotNull] Opc.Ua.Client.Subscription sdkSubscriptionTemplate)
    {
        // The template must be non-null, and the contract on the next statement declares that the
        // result is non-null.
        ContractUtils.RequiresNotNull(sdkSubscriptionTemplate, "sdkSubscriptionTemplate");

        ContractUtils.EnsuresNotNullResult<Opc.Ua.Client.Subscription>();

        return null;
    }

    #region "OnClientSessionChange" method implementation

    /// <summary>
    /// Receives the previous session after the ClientSession setter detects a change; the default
    /// does nothing.
    /// </summary>
    protected virtual void OnClientSessionChange([CanBeNull] UAClientSession oldValue)
    {
    }
    #endregion

    #region "OnPublishingStoppedChange" method implementation

    protected virtual void OnPublishingStoppedChange(bool oldValue)
    {
        // Throws when ClientSession is null, which is what restricts when PublishingStopped may
        // change.
        ContractUtils.RequiresNotNullState(ClientSession, "ClientSession must not be null in OnPublishingStoppedChange.");
    }

    #endregion

    [SecuritySafeCritical]
    protected override void OnSessionChange([CanBeNull] UASession oldValue)
    {
        // The base class updates Session first, and ClientSession is then mirrored from it. A null
        // Session casts to a null ClientSession; a session that is not a UAClientSession throws
        // InvalidCastException.
        base.OnSessionChange(oldValue);

        ClientSession = (UAClientSession)Session;
    }

#region "Reconnector" method implementation

    #region "Internal methods"
    internal void Reconnector(int millisecondsTimeout)
    {
        // Requires an attached Session before it works with the timeout value.
        Contract.Requires<InvalidOperationException>(Session != null);
    }

    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    internal void SdkStatusChange(Opc.Ua.StatusCode sdkStatusCode)
    {
        // Only Bad status codes are turned into a UAServiceException; Good and Uncertain codes
        // leave SubscriptionException unchanged.
        if (Opc.Ua.StatusCode.IsBad(sdkStatusCode))
        {
            Exception subscriptionException = new UAServiceException(sdkStatusCode);

            // Locks Serialize first and then, inside the setter, the state object; code that takes
            // both locks should follow the same order.
            lock (Serialize)
                SubscriptionException = subscriptionException;
        }
    }

    internal virtual void SessionExceptionChanged(
        [NotNull] UAClientSessionBase clientSessionBase, [CanBeNull] Exception oldValue)
    {
        // The session argument must be non-null; the previous exception may be null.
        ContractUtils.RequiresNotNull(clientSessionBase, "clientSessionBase");
    }
    #endregion
    #endregion

    private void AdjustSdkCounts(
        [NotNull] Opc.Ua.Client.Subscription sdkSubscription,
        uint maxKeepAliveCount, uint maxLifetimeCount)
    {
        // Both counts must be non-zero and InternalClientSession must be set. The ensures clauses
        // require a lifetime count of at least three keep-alives within both maximums. For
        // example, with maxKeepAliveCount 10 and maxLifetimeCount 30, a keep-alive count of 10
        // leaves exactly 30 as the only valid lifetime count.
        ContractUtils.RequiresNotNull(sdkSubscription, "sdkSubscription");
        Contract.Requires(maxKeepAliveCount != 0);
        Contract.Requires(maxLifetimeCount != 0);
        ContractUtils.RequiresNotNullState(InternalClientSession, "InternalClientSession must not be null in AdjustCounts.");

        Contract.Ensures(sdkSubscription.LifetimeCount >= 3 * sdkSubscription.KeepAliveCount);
        Contract.Ensures(sdkSubscription.KeepAliveCount <= maxKeepAliveCount);
        Contract.Ensures(sdkSubscription.LifetimeCount <= maxLifetimeCount);
    }

    [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "itemsToRemove")]
    private void CleanupSdkSubscriptionChanges(
        [CanBeNull] IEnumerable<UAClientMonitoredItem> itemsToRemove,
        [CanBeNull] IEnumerable<UAClientMonitoredItem> itemsToModify,
        [CanBeNull] IEnumerable<UAClientMonitoredItem> itemsToAdd
        )
    {
        // Requires a Session whose Serialize lock is held (IsSerialized); any of the three item
        // collections may be null.
        Contract.Requires<InvalidOperationException>((Session != null) && Session.IsSerialized());
    }

    private void ConsumeSdkPublishStatusChangedQueue()
    {
        // Throws if the publish-status queue has not been created.
        ContractUtils.RequiresNotNullState(_sdkPublishStatusChangedQueue, "_sdkPublishStatusChangedQueue must not be null in ConsumeSdkPublishStatusChangedQueue.");
    }

    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    private void DestroySdkSubscription([NotNull] Opc.Ua.Client.Subscription sdkSubscription)
    {
        // The SDK subscription argument must be non-null.
        ContractUtils.RequiresNotNull(sdkSubscription, "sdkSubscription");
    }

    private void EnqueueSdkPublishStatusChanged([NotNull] object sender, [CanBeNull] EventArgs eventArgs)
    {
        // Needs a sender, plus both the SDK subscription and the queue, before an entry can be
        // queued.
        ContractUtils.RequiresNotNull(sender, "sender");
        ContractUtils.RequiresNotNullState(_sdkSubscription, "_sdkSubscription must not be null in EnqueueSdkPublishStatusChanged.");
        ContractUtils.RequiresNotNullState(_sdkPublishStatusChangedQueue, "_sdkPublishStatusChangedQueue must not be null in EnqueueSdkPublishStatusChanged.");
    }

    private void InitializeSdkCounts(
        [NotNull] Opc.Ua.Client.Subscription sdkSubscription,
        uint minKeepAliveCount, uint minLifetimeCount)
    {
        // The minimum keep-alive and lifetime counts must both be non-zero.
        ContractUtils.RequiresNotNull(sdkSubscription, "sdkSubscription");
        Contract.Requires(minKeepAliveCount != 0);
        Contract.Requires(minLifetimeCount != 0);
    }

    private void InternalDisconnect(bool affectSdkSession)
    {
        // Because && binds tighter than ||, a serialized Session is required only when
        // affectSdkSession is true; with false there is no Session requirement.
        Contract.Requires<InvalidOperationException>(!affectSdkSession || (Session != null) && Session.IsSerialized());
    }

    [UsedImplicitly]
    [ContractInvariantMethod]
    private void ObjectInvariant()
    {
        // Fields and properties that must stay non-null for the whole lifetime of the object.
        Contract.Invariant(_sdkPublishStatusChangedRegion != null);
        Contract.Invariant(_subscriptionState != null);
        Contract.Invariant(ClientSubscriptionParameters != null);
        Contract.Invariant(Locker != null);
        Contract.Invariant(SubscriptionWarnings != null);
    }

    [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "oldValue")]
    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    private void OnSdkSubscriptionChange([CanBeNull] BriviNex.EasyOpc.UA.Sdk.Shims.SubscriptionShim oldValue)
    {
        // Like SetSdkSubscription, this may only run while a Session exists and is serialized.
        Contract.Requires<InvalidOperationException>((Session != null) && Session.IsSerialized());
    }

    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    private void OnSdkSubscriptionOnPublishStatusChanged([NotNull] object sender, [CanBeNull] EventArgs eventArgs)
    {
        // Runs later through the queue that Subscription_PublishStatusChanged feeds; the sender
        // must be non-null.
        ContractUtils.RequiresNotNull(sender, "sender");
    }

    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
    [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
    private void RemoveFromSdkSessionAndDestroy([NotNull] Opc.Ua.Client.Subscription sdkSubscription, [NotNull] Opc.Ua.Client.Session sdkSession)
    {
        // Both the SDK subscription and the SDK session must be non-null.
        ContractUtils.RequiresNotNull(sdkSubscription, "sdkSubscription");
        ContractUtils.RequiresNotNull(sdkSession, "sdkSession");
    }

    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    private void SetSdkSubscription([CanBeNull] BriviNex.EasyOpc.UA.Sdk.Shims.SubscriptionShim value)
    {
        // Changing the SDK subscription requires a serialized Session.
        Contract.Requires<InvalidOperationException>((Session != null) && Session.IsSerialized());
    }

    private void SetupSdkSubscriptionCounts(
        [NotNull] Opc.Ua.Client.Subscription sdkSubscription,
        int publishingInterval)
    {
        ContractUtils.RequiresNotNull(sdkSubscription, "sdkSubscription");
        // A negative publishing interval violates the contract; zero is accepted.
        Contract.Requires(publishingInterval >= 0);
    }

    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    private void Subscription_PublishStatusChanged([NotNull] object sender, [CanBeNull] EventArgs eventArgs)
    {
        #region "Precondition checks"
        ContractUtils.RequiresNotNull(sender, "sender");
        #endregion
        // Defers handling by queuing a closure that captures sender and eventArgs, so
        // OnSdkSubscriptionOnPublishStatusChanged runs later on the Enqueue path rather than
        // inside the SDK event.
        Enqueue(() => OnSdkSubscriptionOnPublishStatusChanged(sender, eventArgs));
    }
    #endregion


    #region "Structures"
    /// <summary>
    /// Queue entry recording which SDK object raised a publish-status change and whether publishing
    /// stopped.
    /// </summary>
    private struct UAPublishStatusChangedEntry
    {
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public UAPublishStatusChangedEntry([NotNull] object sender)
            : this()
        {
            // Chaining to this() zero-initializes the auto-properties before the body runs, which
            // C# requires before a struct constructor may use them.
            ContractUtils.RequiresNotNull(sender, "sender");
        }

        public bool PublishingStopped { get; private set; }

        [NotNull]
        public object Sender { get; private set; }

        [UsedImplicitly]
        [ContractInvariantMethod]
        private void ObjectInvariant()
        {
            // An entry without a sender is invalid.
            Contract.Invariant(Sender != null);
        }
    }
    #endregion

    #region "Private methods"
    [CanBeNull]
    private Exception CheckRevisedLifetimeCount(uint subscriptionId,
        uint revisedLifetimeCount, uint requestedLifetimeCount, uint revisedMaxKeepAliveCount)
    {
        // The message for a missing InternalClientSession comes from a resource string; a null
        // result means the revised lifetime count raised no problem.
        ContractUtils.RequiresNotNullState(InternalClientSession, Resource1.UAClientSubscriptionBase_CheckRevisedLifetimeCount_InternalClientSessionNotSet);

        Exception result = null;

        return result;
    }

    [CanBeNull]
    private Exception CheckRevisedMaxKeepAliveCount(uint subscriptionId, uint revisedMaxKeepAliveCount,
        uint requestedMaxKeepAliveCount)
    {
        // Same session precondition as the lifetime check; null means the revised keep-alive count
        // is accepted.
        ContractUtils.RequiresNotNullState(InternalClientSession, Resource1.UAClientSubscriptionBase_CheckRevisedMaxKeepAliveCount_InternalClientSessionNotSet);

        return null;
    }

    [CanBeNull]
    private Exception CheckRevisedPublishingInterval(uint subscriptionId, double revisedPublishingInterval, int requestedPublishingInterval)
    {
        // The revised interval is a double while the requested one is an int; null means no
        // exception is reported.
        ContractUtils.RequiresNotNullState(InternalClientSession, Resource1.UAClientSubscriptionBase_CheckRevisedPublishingInterval_InternalClientSessionNotSet);

        return null;
    }

    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    [CanBeNull]
    private Exception CheckSdkSubscription([NotNull] ToolkitSubscription sdkTempSubscription)
    {
        // Needs the temporary subscription, a serialized Session and InternalClientSession before
        // it inspects anything.
        ContractUtils.RequiresNotNull(sdkTempSubscription, "sdkTempSubscription");
        Contract.Requires<InvalidOperationException>((Session != null) && Session.IsSerialized());
        ContractUtils.RequiresNotNullState(InternalClientSession, Resource1.UAClientSubscriptionBase_CheckSdkSubscription_InternalClientSessionNotSet);

        Exception result = null;

        return result;
    }

    /// <summary>
    /// Checks assigned SDK subscription ID for anomalies (e.g. conflicts through IDs getting wrapped up).
    /// </summary>
    /// <param name="subscriptionId">Subscription ID.</param>
    /// <returns>Exception that should be propagated associated with the subscription, or null.</returns>
    [CanBeNull]
    private Exception CheckSubscriptionId(uint subscriptionId)
    {
        // Requires a serialized Session and InternalClientSession; null means no anomaly is
        // reported for the ID.
        Contract.Requires<InvalidOperationException>((Session != null) && Session.IsSerialized());
        ContractUtils.RequiresNotNullState(InternalClientSession, Resource1.UAClientSubscriptionBase_CheckSubscriptionId_InternalClientSessionNotSet);

        return null;
    }

    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    private bool IsOffendingSubscriptionId(
        [NotNull] UAClientSubscriptionBase clientSubscription, uint disallowedSubscriptionId)
    {
        #region "Precondition checks"
        // Checks another subscription against a disallowed ID; both a subscription argument and a
        // serialized Session are required, and false means no conflict.
        ContractUtils.RequiresNotNull(clientSubscription, "clientSubscription");
        Contract.Requires<InvalidOperationException>((Session != null) && Session.IsSerialized());
        #endregion
        bool result = false;

        return result;
    }
    #endregion
}

}
