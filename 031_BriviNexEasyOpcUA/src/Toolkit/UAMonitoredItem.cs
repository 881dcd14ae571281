namespace BriviNex.EasyOpc.UA.Toolkit
{

#region Using directives

using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Testing;

#endregion

/// <summary>
/// Represents a monitored item of a given item instance within a subscription.
/// </summary>
[ComVisible(false)]
public class UAMonitoredItem
{
    /// <summary>
    /// Null until the item is placed in a subscription; only assembly-internal code can set it.
    /// </summary>
    [CanBeNull]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private UASubscription _subscriptionValue;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [NotNull]
    private UAMonitoringEntry _monitoringEntry;

    /// <summary>
    /// Initializes a new instance of the <see cref="UAMonitoredItem"/> class with given item monitoring entry.
    /// </summary>
    /// <param name="monitoringEntry">The monitoring entry with which to initialize.</param>
    /// <exception cref="System.ArgumentNullException"><paramref name="monitoringEntry"/> is a null reference.</exception>
    public UAMonitoredItem([NotNull] UAMonitoringEntry monitoringEntry)
    {
        if (monitoringEntry == null)
            throw new ArgumentNullException("monitoringEntry");

        _monitoringEntry = monitoringEntry;
    }

    /// <summary>
    /// Gets or sets descriptor of the item definition.
    /// </summary>
    [NotNull]
    [InvalidValue(null, typeof(ArgumentNullException))]
    public UAMonitoringEntry MonitoringEntry
    {
        get
        {
            return _monitoringEntry;
        }
        set
        {
            // Null is rejected before any state changes, keeping the entry never null.
            if (value == null)
                throw new ArgumentNullException("value");

            // The old entry is captured before the swap so the subscription receives both sides;
            // at this point the new entry is already in place when the handler runs.
            var oldValue = _monitoringEntry;
            _monitoringEntry = value;
            // Only a different instance counts as a change: assigning the same reference, or an
            // equal but distinct one, behaves accordingly, so the subscription hears of a new
            // entry object even if its settings match.
            if (!ReferenceEquals(_monitoringEntry, oldValue))
                OnMonitoredItemDescriptorChange(oldValue);
        }
    }

    /// <summary>
    /// Gets the subscription in which this item is created.
    /// </summary>
    [CanBeNull]
    public UASubscription Subscription
    {
        get
        {
            return _subscriptionValue;
        }
        internal set
        {
            var oldValue = _subscriptionValue;
            _subscriptionValue = value;
            // Reassigning the same subscription raises no change; null is allowed and means the
            // item belongs to no subscription.
            if (!ReferenceEquals(_subscriptionValue, oldValue))
                OnSubscriptionChange(oldValue);
        }
    }

    /// <summary>
    /// Called when the monitoring entry has changed; notifies the subscription, if any.
    /// </summary>
    /// <param name="oldValue">The old value.</param>
    /// <exception cref="System.ArgumentNullException"><paramref name="oldValue" /> is a null reference.</exception>
    protected virtual void OnMonitoredItemDescriptorChange([NotNull] UAMonitoringEntry oldValue)
    {
        if (oldValue == null)
            throw new ArgumentNullException("oldValue");

        // An item not yet attached to a subscription updates its entry silently, with nothing to
        // notify.
        if (Subscription != null)
            Subscription.MonitoredItemMonitoredItemDescriptorChanged(this, oldValue);
    }

    /// <summary>
    /// Called when the subscription has changed.
    /// </summary>
    /// <param name="oldValue">The old value.</param>
    protected virtual void OnSubscriptionChange([CanBeNull] UASubscription oldValue)
    {
    }
}

}
