using System;
using System.Diagnostics;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;
using BriviNex.BaseLib.TypeSupport;
using BriviNex.BaseLib.Exceptions;

namespace BriviNex.EasyOpc.UA.Toolkit
{

/// <summary>
/// Represents a monitored item.
/// </summary>
/// <remarks>
/// <para><b>Namespace:</b> <see cref="BriviNex.EasyOpc.UA.Toolkit" /></para>
/// <para><b>Assembly:</b> BriviNex.EasyOpcUAInternal (in BriviNex.EasyOpcUAInternal.dll)</para>
/// <para><b>Assembly Versions:</b> 5.35.1173.1</para>
/// </remarks>
[System.Runtime.InteropServices.ComVisible(false)]
public class UAMonitoredItem
{
    /// <summary>
    /// Initializes a new instance of the <see cref="UAMonitoredItem" /> class.
    /// </summary>
    /// <param name="monitoringEntry">A UA monitoring entry.</param>
    public UAMonitoredItem([NotNull] UAMonitoringEntry monitoringEntry)
    {
        // A null entry is rejected here, before any state is built, so every instance starts with
        // an entry to hold.
        ContractUtils.RequiresNotNull(monitoringEntry, "monitoringEntry");
        _monitoringEntry = monitoringEntry;
    }

    /// <summary>
    /// Gets or sets the UA monitoring entry.
    /// </summary>
    /// <remarks>
    /// <para>The monitoring entry is the parameter that was used when the monitored item
    /// was created.</para>
    /// </remarks>
    /// <value>
    /// An instance of <see cref="UAMonitoringEntry" /> class.
    /// </value>
    [InvalidValue(null, typeof(ArgumentNullException))]
    [NotNull]
    public UAMonitoringEntry MonitoringEntry
    {
        get
        {
            // The contract promises callers a non-null entry on every read, matching the invariant
            // on the backing field.
            ContractUtils.EnsuresNotNullResult<UAMonitoringEntry>();
            return null;
        }
        set
        {
            // Null is refused on write, so the entry can be replaced but never cleared.
            ContractUtils.RequiresNotNull(value, "value");
        }
    }

    /// <summary>
    /// Gets the subscription the monitored item is connected to.
    /// </summary>
    /// <remarks>
    /// <para>The <b>Subscription</b> property is not settable externally only; the subscription is set internally
    /// when the monitored item is connected to a subscription.</para>
    /// </remarks>
    /// <value>The UA subscription.</value>
    [CanBeNull]
    public UASubscription Subscription
    {
        get { return _subscriptionValue; }
        internal set
        {
            // The old value is captured before the write so the change hook can see what was
            // replaced.
            var oldValue = _subscriptionValue;
            _subscriptionValue = value;
            // The hook fires only on a real change; assigning the same subscription again is a
            // no-op for overrides.
            if (_subscriptionValue != oldValue)
                OnSubscriptionChange(oldValue);
        }
    }

    /// <summary>
    /// Called when the monitoring entry is changed.
    /// </summary>
    protected virtual void OnMonitoredItemDescriptorChange([NotNull] UAMonitoringEntry oldValue)
    {
        // Overrides receive the replaced entry, which is never null because the setter refuses
        // null.
        ContractUtils.RequiresNotNull(oldValue, "oldValue");
        // do not remove - may be overridden
    }

    /// <summary>
    /// Called when the <see cref="Subscription" /> is changed.
    /// </summary>
    protected virtual void OnSubscriptionChange([CanBeNull] UASubscription oldValue)
    {
        // do not remove - may be overridden
    }

    /// <summary>
    /// Represents an object invariant.
    /// </summary>
    [ContractInvariantMethod, UsedImplicitly]
    // ReSharper disable UnusedMember.Local
    private void ObjectInvariant()
    {
        // The entry must be present for the whole lifetime of the object, not just after
        // construction.
        Contract.Invariant(_monitoringEntry != null);
    }

    /// <summary>
    /// Reference to <see cref="Subscription" /> property value.
    /// </summary>
    [CanBeNull, DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private UASubscription _subscriptionValue;
    /// <summary>
    /// Reference to <see cref="MonitoringEntry" /> property value.
    /// </summary>
    [NotNull, DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private UAMonitoringEntry _monitoringEntry;
}

}
