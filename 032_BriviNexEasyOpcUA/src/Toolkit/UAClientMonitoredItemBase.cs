namespace BriviNex.EasyOpc.UA.Toolkit
{
#region Using directives

using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using System.Security;

using JetBrains.Annotations;

using Opc.Ua;
using Opc.Ua.Client;

using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;

using BriviNex.EasyOpc.UA.Engine;
using BriviNex.EasyOpc.UA.Sdk.Extensions;

using ToolkitMonitoredItem = Opc.Ua.Client.MonitoredItem;

#endregion

/// <summary>
/// Provides the base implementation of an automation-compatible UA client monitored item.
/// </summary>
/// <remarks>
/// <para><b>Namespace:</b> <see cref="BriviNex.EasyOpc.UA.Toolkit" /></para>
/// <para><b>Base Types:</b> <see cref="BriviNex.EasyOpc.UA.Toolkit.UAMonitoredItem" /></para>
/// <para><b>Assembly:</b> BriviNex.EasyOpcUAInternal (in BriviNex.EasyOpcUAInternal.dll)</para>
/// <para><b>Assembly Versions:</b> 5.35.1173.1</para>
/// </remarks>
[ComVisible(false)]
[CLSCompliant(false)]
[SecuritySafeCritical]
public class UAClientMonitoredItemBase : UAMonitoredItem
{

    #region Construction

    /// <summary>
    /// Initializes a new instance.
    /// </summary>
    /// <param name="monitoringEntry">The monitoring entry.</param>
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public UAClientMonitoredItemBase([NotNull] UAMonitoringEntry monitoringEntry)
        : base(monitoringEntry)
    {
        // Repeated here so the contract checker attributes the precondition to this constructor as
        // well as the base one.
        ContractUtils.RequiresNotNull(monitoringEntry, "monitoringEntry");
        _monitoredItemState = CreateClientMonitoredItemState();
    }

    [UsedImplicitly]
    [ContractInvariantMethod]
    // ReSharper disable UnusedMember.Local
    private void ObjectInvariant()
    {
        // The state object is read-only and is locked by the exception setter, so it must never be
        // null.
        Contract.Invariant(_monitoredItemState != null);
        // The parameters must stay non-null; a null assignment breaks this invariant.
        Contract.Invariant(ClientMonitoredItemParameters != null);
    }

    #endregion

    #region Public Properties

    /// <summary>
    /// Gets or sets the client monitored item parameters.
    /// </summary>
    /// <value>
    /// The client monitored item parameters.
    /// </value>
    [InvalidValue(null, typeof(ArgumentNullException))]
    [NotNull]
    public UAClientMonitoredItemParameters ClientMonitoredItemParameters { get; set; }

    /// <summary>
    /// Gets the client subscription the monitored item is connected to.
    /// </summary>
    /// <value>
    /// The client subscription.
    /// </value>
    [CanBeNull]
    public UAClientSubscription ClientSubscription
    {
        get { return _clientSubscription; }
        private set
        {
            // The old value is kept so the change hook can compare or release the previous client
            // subscription.
            var oldValue = _clientSubscription;
            _clientSubscription = value;
            // The hook fires only when the reference actually changes.
            if (_clientSubscription != oldValue)
                OnClientSubscriptionChange(oldValue);
        }
    }

    /// <summary>
    /// Gets or sets the SDK handle of the monitored item.
    /// </summary>
    /// <remarks>
    /// <para>The Opc.Ua.Client.MonitoredItem handle of the monitored item.</para>
    /// </remarks>
    /// <value>
    /// The SDK handle; typically <c>Opc.Ua.Client.MonitoredItem</c>.
    /// </value>
    [CanBeNull]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    public object SdkHandle { get; set; }

    /// <summary>
    /// Gets the revised subscription publishing interval.
    /// </summary>
    /// <value>
    /// The revised subscription publishing interval.
    /// </value>
    public double SubscriptionPublishingInterval { get; internal set; }

    #endregion

    #region Public Methods

    /// <summary>
    /// Forces a retrial of an operation at the next opportunity.
    /// </summary>
    public void ForceRetrial()
    {
        // Retrial is delegated to the state object, which owns the retry bookkeeping.
        _monitoredItemState.ForceRetrial();
    }

    #endregion

    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    private void MonitoredItem_Notification([NotNull] Opc.Ua.Client.MonitoredItem sdkMonitoredItem,
        [NotNull] MonitoredItemNotificationEventArgs sdkMonitoredItemNotificationEventArgs)
    {
        // Both the sender and the event arguments from the SDK notification must be present.
        ContractUtils.RequiresNotNull(sdkMonitoredItem, "sdkMonitoredItem");
        ContractUtils.RequiresNotNull(sdkMonitoredItemNotificationEventArgs, "sdkMonitoredItemNotificationEventArgs");
    }

    /// <summary>
    /// Represents the client monitored item state.
    /// </summary>
    [NotNull]
    private readonly UAClientMonitoredItemState _monitoredItemState;

    /// <summary>
    /// The client subscription.
    /// </summary>
    [CanBeNull, DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private UAClientSubscription _clientSubscription;

    /// <summary>
    /// Gets the internal client session the monitored item is connected to.
    /// </summary>
    /// <value>
    /// The internal client session (<see cref="BriviNex.EasyOpc.UA.Engine.UAClientSession"/>).
    /// </value>
    [CanBeNull]
    public UAClientSession InternalClientSession
    {
        get
        {
            // There is no session without a subscription; a disconnected item reports null rather
            // than throwing.
            if (InternalClientSubscription != null)
                return InternalClientSubscription.InternalClientSession;
            else
                return null;
        }
    }

    /// <summary>
    /// Gets the internal client subscription the monitored item is connected to.
    /// </summary>
    /// <value>
    /// The internal client subscription (<see cref="BriviNex.EasyOpc.UA.Engine.UAClientSubscription"/>).
    /// </value>
    [CanBeNull]
    protected UAClientSubscription InternalClientSubscription
    {
        // Only this class sets the value; derived classes can read it but not reassign it.
        get; private set;
    }

    /// <summary>
    /// Gets the SDK monitored-item object the monitored item is connected to.
    /// </summary>
    /// <value>
    /// The SDK monitored item; typically <c>Opc.Ua.Client.MonitoredItem</c>.
    /// </value>
    [CanBeNull]
    [CLSCompliant(false)]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    protected ToolkitMonitoredItem SdkMonitoredItem { get; private set; }

    /// <summary>
    /// Creates the monitored item state.
    /// </summary>
    [NotNull]
    protected virtual UAClientMonitoredItemState CreateClientMonitoredItemState()
    {
        // Overrides must return a non-null state, because the invariant requires one.
        ContractUtils.EnsuresNotNullResult<UAClientMonitoredItemState>();
        return null;
    }

    /// <summary>
    /// Creates the new SDK monitored-item object, based on the monitored item template
    /// (instance of MonitoredItem class; or of a derived class).
    /// </summary>
    /// <param name="sdkMonitoredItemTemplate">The monitored item template.</param>
    [NotNull]
    [CLSCompliant(false)]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    protected virtual ToolkitMonitoredItem NewSdkMonitoredItem([NotNull] Opc.Ua.Client.MonitoredItem sdkMonitoredItemTemplate)
    {
        ContractUtils.RequiresNotNull(sdkMonitoredItemTemplate, "sdkMonitoredItemTemplate");
        // An override must always return an SDK item, even if it just copies the template.
        ContractUtils.EnsuresNotNullResult<Opc.Ua.Client.MonitoredItem>();
        return null;
    }

    /// <summary>
    /// Called when the client subscription is changed.
    /// </summary>
    protected virtual void OnClientSubscriptionChange([CanBeNull] UAClientSubscription oldValue)
    {
        // Do not remove - may be overridden
    }

    /// <summary>
    /// Called when the monitored item exception is changed.
    /// </summary>
    protected virtual void OnMonitoredItemExceptionChange([CanBeNull] Exception oldValue)
    {
        // Do not remove - may be overridden
    }

    /// <summary>
    /// Called when the monitored item notification is received from the SDK-level monitored item.
    /// </summary>
    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    [SecuritySafeCritical]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "sdk")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Sdk")]
    protected virtual void OnSdkNotification([NotNull] Opc.Ua.Client.MonitoredItem sdkMonitoredItem, [NotNull] MonitoredItemNotificationEventArgs sdkMonitoredItemNotificationEventArgs)
    {
        ContractUtils.RequiresNotNull(sdkMonitoredItem, "sdkMonitoredItem");
        ContractUtils.RequiresNotNull(sdkMonitoredItemNotificationEventArgs, "sdkMonitoredItemNotificationEventArgs");
        // do not remove - may be overridden
    }

    /// <summary>
    /// Called when the <see cref="UAMonitoredItem.Subscription" /> value is changed.
    /// </summary>
    /// <param name="oldValue">The old value.</param>
    [SecuritySafeCritical]
    protected override void OnSubscriptionChange([CanBeNull] UASubscription oldValue)
    {
        // The base hook runs first, then the typed client view is synced, which in turn raises the
        // client subscription hook.
        base.OnSubscriptionChange(oldValue);
        // This cast throws if the subscription is not a client subscription, so only client
        // subscriptions may be assigned here.
        ClientSubscription = (UAClientSubscription)Subscription;
    }

    /// <summary>
    /// Sets up the monitored-item at the client (SDK) level.
    /// </summary>
    /// <param name="sdkMonitoredItem">The SDK monitored item.</param>
    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    [CLSCompliant(false)]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    protected virtual void SetupSdkMonitoredItem([NotNull] ToolkitMonitoredItem sdkMonitoredItem)
    {
        ContractUtils.RequiresNotNull(sdkMonitoredItem, "sdkMonitoredItem");
        // The node id must be set before the SDK item is set up; otherwise the call fails with a
        // state error.
        ContractUtils.RequiresNotNullState(SdkNodeId, Resource1.UAClientMonitoredItem_SetupSdkMonitoredItem_SdkNodeId_Null);
    }

    /// <summary>
    /// Gets or sets the UA monitored item exception that may have occurred in an error state.
    /// </summary>
    /// <remarks>
    /// <para>The <b>MonitoredItemException</b> property gets or sets the UA exception that occurred, expressed by the
    /// <see cref="BriviNex.BaseLib.Exceptions.OperationFailedException" /> type.</para>
    /// </remarks>
    /// <value>
    /// The UA accessor exception, expressed as <c>BriviNex.BaseLib.Exceptions.OperationFailedException</c>; <c>null</c>
    /// if no exception has occurred.
    /// </value>
    [CanBeNull]
    protected internal Exception MonitoredItemException
    {
        get { return _monitoredItemState.Exception; }
        set
        {
            Exception oldValue;
            // The lock makes the read, write and change hook atomic, so two writers cannot both
            // see the same old value.
            lock (_monitoredItemState)
            {
                oldValue = _monitoredItemState.Exception;
                _monitoredItemState.Exception = value;
                // Reference comparison decides whether this is a change; the same exception set
                // twice raises no hook.
                if (_monitoredItemState.Exception != oldValue)
                    OnMonitoredItemExceptionChange(oldValue);
            }
        }
    }

    [CanBeNull]
    [CLSCompliant(false)]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    protected internal NodeId SdkNodeId { get; set; }

    /// <summary>
    /// Handles delete error at the SDK client level.
    /// </summary>
    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "sdk")]
    protected internal virtual void OnDeleteError(uint monitoredItemId, StatusCode sdkResult)
    {
        // Delete errors are handled only while the item is still reachable through a session.
        ContractUtils.RequiresNotNullState(InternalClientSession, Resource1.UAClientMonitoredItemBase_OnDeleteError_InternalClientSessionNull);
        // Do not remove - may be overridden
    }

    /// <summary>
    /// Checks the preconditions for creating a monitored item in the SDK subscription.
    /// </summary>
    /// <param name="sdkSubscription">The SDK subscription.</param>
    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
    internal void CreateAndAddToSdkSubscription([NotNull] Opc.Ua.Client.Subscription sdkSubscription)
    {
        ContractUtils.RequiresNotNull(sdkSubscription, "sdkSubscription");
        // The SDK subscription must supply a default item, since it serves as the template for the
        // new SDK item.
        Contract.Requires<ArgumentException>(sdkSubscription.DefaultItem != null, @"The DefaultItem must be specified in the Subscription.");
        // An item can be created only once; a second call before disconnecting breaks this
        // precondition.
        Contract.Requires<InvalidOperationException>(SdkMonitoredItem == null);
        // The item must already be attached to a client subscription before it is created at SDK
        // level.
        ContractUtils.RequiresNotNullState(ClientSubscription, Resource1.UAClientMonitoredItemBase_CreateAndAddToSdkSubscription_ClientSubscriptionNull);
        // On return the SDK item is always set.
        Contract.Ensures(SdkMonitoredItem != null);
    }

    internal void Disconnect([CanBeNull] Opc.Ua.Client.Subscription sdkSubscription, bool affectSdkMonitoredItem)
    {
        // The SDK item can be touched only when an SDK subscription is supplied; without one, only
        // the client side is detached.
        Contract.Requires(!affectSdkMonitoredItem || (sdkSubscription != null));
    }

    internal virtual void ExceptionApplyingChanges([NotNull] UAClientSubscriptionBase clientSubscription, [CanBeNull] Exception subscriptionException)
    {
        // The subscription whose changes failed is required; the exception itself may be null.
        ContractUtils.RequiresNotNull(clientSubscription, "clientSubscription");
        // do not remove - may be overridden
    }

    internal void FinalizeInternalDisconnect()
    {
        // Clearing this also makes the internal session read as null, because the session is
        // reached through the subscription.
        InternalClientSubscription = null;
    }

    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    internal void ResetAttributesModified()
    {
        // The flag is reset only when an SDK item exists; with none there is nothing to reset.
        if (SdkMonitoredItem == null)
            return;

        SdkMonitoredItem.SetInternalAttributesModified(false);
    }

    internal virtual void SubscriptionExceptionChanged([NotNull] UAClientSubscriptionBase clientSubscription, [CanBeNull] Exception oldValue)
    {
        // The subscription is required; a null old value means no exception was set before.
        ContractUtils.RequiresNotNull(clientSubscription, "clientSubscription");
        // do not remove - may be overridden
    }

    [NotNull]
    private ToolkitMonitoredItem CreateSdkMonitoredItem([NotNull] Opc.Ua.Client.MonitoredItem sdkMonitoredItemTemplate)
    {
        ContractUtils.RequiresNotNull(sdkMonitoredItemTemplate, "sdkMonitoredItemTemplate");
        ContractUtils.EnsuresNotNullResult<Opc.Ua.Client.MonitoredItem>();
        return null;
    }

    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    private void DestroySdkMonitoredItem([NotNull] Opc.Ua.Client.MonitoredItem sdkMonitoredItem)
    {
        ContractUtils.RequiresNotNull(sdkMonitoredItem, "sdkMonitoredItem");
    }

    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    [CanBeNull]
    [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Sdk")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "sdk")]
    public Exception CheckSdkMonitoredItemCreateResult([NotNull] MonitoredItemCreateResult sdkMonitoredItemCreateResult,
        [NotNull] MonitoredItemCreateRequest sdkMonitoredItemCreateRequest)
    {
        ContractUtils.RequiresNotNull(sdkMonitoredItemCreateResult, "sdkMonitoredItemCreateResult");
        ContractUtils.RequiresNotNull(sdkMonitoredItemCreateRequest, "sdkMonitoredItemCreateRequest");
        // The request must carry its requested parameters, since the revised values are checked
        // against them.
        Contract.Requires(sdkMonitoredItemCreateRequest.RequestedParameters != null);
        return null;
    }

    [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "sdkResult")]
    [CanBeNull]
    [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
    internal Exception CheckSdkMonitoredItemDeleteResult(StatusCode sdkResult)
    {
        // Always returns success at present
        return null;
    }

    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "sdk")]
    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    [CanBeNull]
    [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Sdk")]
    public Exception CheckSdkMonitoredItemModifyResult([NotNull] MonitoredItemModifyResult sdkMonitoredItemModifyResult,
        [NotNull] MonitoredItemModifyRequest sdkMonitoredItemModifyRequest)
    {
        ContractUtils.RequiresNotNull(sdkMonitoredItemModifyResult, "sdkMonitoredItemModifyResult");
        ContractUtils.RequiresNotNull(sdkMonitoredItemModifyRequest, "sdkMonitoredItemModifyRequest");
        // The requested parameters are needed for the same check of revised values as on create.
        Contract.Requires(sdkMonitoredItemModifyRequest.RequestedParameters != null);
        return null;
    }

    [CanBeNull]
    private Exception CheckMonitoredItemId(uint monitoredItemId)
    {
        // The id check needs both the subscription and, through it, the session.
        Contract.Requires(InternalClientSubscription != null);
        Contract.Requires(InternalClientSession != null);
        return null;
    }

    [CanBeNull]
    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    private Exception CheckRevisedQueueSize(uint revisedQueueSize, [NotNull] MonitoringParameters sdkRequestedMonitoringParameters)
    {
        ContractUtils.RequiresNotNull(sdkRequestedMonitoringParameters, "sdkRequestedMonitoringParameters");
        // The revised queue size is checked in the context of a connected subscription and
        // session.
        Contract.Requires(InternalClientSubscription != null);
        Contract.Requires(InternalClientSession != null);
        return null;
    }

    [CanBeNull]
    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    private Exception CheckRevisedSamplingInterval(double revisedSamplingInterval, [NotNull] MonitoringParameters sdkRequestedMonitoringParameters)
    {
        ContractUtils.RequiresNotNull(sdkRequestedMonitoringParameters, "sdkRequestedMonitoringParameters");
        Contract.Requires(InternalClientSubscription != null);
        Contract.Requires(InternalClientSession != null);
        return null;
    }

    [System.Diagnostics.Contracts.Pure, JetBrains.Annotations.Pure]
    private static bool IsValidRevisedQueueSize(uint revisedQueueSize)
    {
        // A revised queue size of zero is rejected; any value of one or more passes.
        return revisedQueueSize != 0;
    }

    [System.Diagnostics.Contracts.Pure, JetBrains.Annotations.Pure]
    private static bool IsValidRevisedSamplingInterval(double revisedSamplingInterval)
    {
        // NaN fails because every comparison with NaN is false; zero and positive values pass, and
        // so does positive infinity, while any negative value fails.
        return !double.IsNaN(revisedSamplingInterval) && 0 <= revisedSamplingInterval;
    }

    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
    [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
    private void RemoveFromSdkSubscriptionAndDestroy([NotNull] Opc.Ua.Client.Subscription sdkSubscription,
        [NotNull] Opc.Ua.Client.MonitoredItem sdkMonitoredItem)
    {
        ContractUtils.RequiresNotNull(sdkSubscription, "sdkSubscription");
        ContractUtils.RequiresNotNull(sdkMonitoredItem, "sdkMonitoredItem");
    }

    private void InternalDisconnect([CanBeNull] Opc.Ua.Client.Subscription sdkSubscription, bool affectSdkMonitoredItem)
    {
        // The same rule as in the public disconnect: affecting the SDK item needs an SDK
        // subscription.
        Contract.Requires(!affectSdkMonitoredItem || (sdkSubscription != null));
    }

    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    private bool IsOffendingMonitoredItemId([NotNull] UAClientMonitoredItemBase clientMonitoredItem, uint disallowedMonitoredItemId)
    {
        ContractUtils.RequiresNotNull(clientMonitoredItem, "clientMonitoredItem");
        // A uint is a value type, so this null check can never fail.
        ContractUtils.RequiresNotNull(disallowedMonitoredItemId, "disallowedMonitoredItemId");
        return false;
    }
}

}
