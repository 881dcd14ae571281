/*
 * A monitored item that keeps its subscription typed as UASmartSubscription. Each time the base
 * class reports a subscription change, the typed reference is refreshed from the current
 * Subscription.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using System.Security;

using JetBrains.Annotations;

using BriviNex.EasyOpc.UA.Engine;

// ReSharper disable once CheckNamespace
namespace BriviNex.EasyOpc.UA.Toolkit
{

/// <remarks/>
[ComVisible(false)]
[SecuritySafeCritical]
[CLSCompliant(false)]
public class UASmartMonitoredItem : UAClientMonitoredItem
{
    /// <summary>
    /// Null until the first subscription change sets it.
    /// </summary>
    private UASmartSubscription _smartSubscription;

    /// <remarks/> 
    public UASmartMonitoredItem([NotNull] UAMonitoringEntry monitoringEntry)
        : base(monitoringEntry)
    {
        Contract.Requires(monitoringEntry != null, "value != null");
    }

    /// <remarks/>
    [CanBeNull]
    public UASmartSubscription SmartSubscription
    {
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        get { return _smartSubscription; }
        private set { _smartSubscription = value; }
    }

    /// <remarks/>
    [SecuritySafeCritical]
    protected override void OnSubscriptionChange([CanBeNull] UASubscription oldValue)
    {
        base.OnSubscriptionChange(oldValue);
        // A null Subscription leaves this null; a subscription that is not a UASmartSubscription
        // makes the cast throw InvalidCastException.
        SmartSubscription = (UASmartSubscription) Subscription;
    }
}

}
