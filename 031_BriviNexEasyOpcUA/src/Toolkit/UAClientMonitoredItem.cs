using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Security;
using System.Runtime.InteropServices;

using Opc.Ua;
using Opc.Ua.Client;

using JetBrains.Annotations;

using BriviNex.BaseLib;
using BriviNex.EasyOpc.UA.Engine;
using BriviNex.EasyOpc.UA.Toolkit.Diagnostics;

namespace BriviNex.EasyOpc.UA.Toolkit
{
/// <remarks/>
[SecuritySafeCritical]
[ComVisible(false)]
[CLSCompliant(false)]
public class UAClientMonitoredItem : UAClientMonitoredItemBase
{
    /// <summary>
    /// This is the DataValue of the previous data notification, used to detect timestamps going
    /// backwards. It is replaced even when the new value is later discarded. A null value disables
    /// the backwards check for the next notification.
    /// </summary>
    [CanBeNull]
    private DataValue _sdkLastDataValue;

    /// <summary>
    /// Initializes a new instance of the <see cref="T:UAClientMonitoredItem"/> class.
    /// </summary>
    /// <param name="monitoringEntry">The monitoring entry.</param>
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public UAClientMonitoredItem([NotNull] UAMonitoringEntry monitoringEntry) : base(monitoringEntry)
    {
        if (monitoringEntry == null) throw new ArgumentNullException("monitoringEntry");
    }

    /// <summary>
    /// The state associated with the item. It is used internally to link notifications to the original item
    /// being monitored. However, it can also be used for client's convenience purposes.
    /// </summary>
    [CanBeNull]
    public object State { get; set; }

    /// <summary>
    /// This callback is invoked when the exception associated with the item has changed.
    /// </summary>
    /// <param name="oldValue">The old exception value.</param>
    [SecuritySafeCritical]
    protected override void OnMonitoredItemExceptionChange([CanBeNull] Exception oldValue)
    {
        // A notification goes out only when the new exception is non-null. Clearing the exception
        // sends nothing.
        base.OnMonitoredItemExceptionChange(oldValue);

        // If an exception occurred, send a notification about that.
        if (MonitoredItemException != null)
        {
            this.SendNotification(MonitoredItemException, null);
        }
    }

    /// <summary>
    /// This callback is invoked when the notification has arrived for the underlying SDK's <see cref="MonitoredItem"/> object.
    /// </summary>
    /// <param name="sdkMonitoredItem">The underlying SDK's <see cref="MonitoredItem"/> object.</param>
    /// <param name="sdkMonitoredItemNotificationEventArgs">The <see cref="MonitoredItemNotificationEventArgs"/> instance containing the event data.</param>
    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    [SecuritySafeCritical]
    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1")]
    protected override void OnSdkNotification(
        [NotNull] MonitoredItem sdkMonitoredItem, [NotNull] MonitoredItemNotificationEventArgs sdkMonitoredItemNotificationEventArgs)
    {
        if (sdkMonitoredItem == null) throw new ArgumentNullException("sdkMonitoredItem");
        if (sdkMonitoredItemNotificationEventArgs == null) throw new ArgumentNullException("sdkMonitoredItemNotificationEventArgs");

        base.OnSdkNotification(sdkMonitoredItem, sdkMonitoredItemNotificationEventArgs);

        // Only data change notifications are passed on. Any other notification type is ignored
        // rather than treated as an error.
        MonitoredItemNotification sdkMonitoredItemNotification =
            sdkMonitoredItemNotificationEventArgs.NotificationValue as MonitoredItemNotification;
        if (sdkMonitoredItemNotification == null)
        {
            // We are not interested, but for clarity, explicitly ignore it.
            // (Maybe something more interesting can come along... we need to ignore rather than throw.)
            return;
        }

        // While the item holds an exception, data notifications are dropped. The consumer has
        // already been told about the exception.
        if (this.MonitoredItemException != null)
            return; // Already got to an exception, ignore the notification.

        this.SendNotification(null, sdkMonitoredItemNotification);
    }

    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    private bool IsOversampling()
    {
        try
        {
            // Oversampling means the queue fills within one publishing cycle, so an overflow is
            // expected. For example, 100 ms × 5 = 500 ms < 1000 ms. Any ArithmeticException counts
            // as not oversampling, so the overflow gets reported.
            return (this.SdkMonitoredItem.CurrentSamplingInterval * this.SdkMonitoredItem.CurrentQueueSize <
                this.SubscriptionPublishingInterval);
        }
        catch(ArithmeticException)
        {
            // Should not happen, but... not to crash the whole program.
            return false;
        }
    }

    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    [SecuritySafeCritical]
    private void SendNotification(
        [CanBeNull] Exception exception, [CanBeNull] MonitoredItemNotification sdkMonitoredItemNotification)
    {
        // At most one of the two may be set. This is checked only in debug builds.
        Debug.Assert((exception == null) || (sdkMonitoredItemNotification == null));

        // Without a subscription or a session there is nowhere to deliver. The notification is
        // dropped and the last value is not updated.
        UAClientSubscription clientSubscription = this.ClientSubscription;
        if (clientSubscription == null)
            return;

        UAClientSession uaClientSession = clientSubscription.ClientSession;
        if (uaClientSession == null)
            return;

        UAAttributeData attributeData = null;
        List<Exception> conversionWarnings = null;

        if (exception == null)
        {
            DataValue sdkDataValue = sdkMonitoredItemNotification.Value;

            // Save the last data value
            DataValue sdkPreviousDataValue = _sdkLastDataValue;
            _sdkLastDataValue = sdkDataValue;

            // Collect non-fatal exceptions to show them to the consumer
            List<Exception> detectedInterestingConditions = new List<Exception>();

            if (sdkDataValue != null)
            {
                bool sanitize = this.ClientMonitoredItemParameters.SanitizeNotificationDataValue;

                // An overflow is reported as a condition only when oversampling does not explain
                // it.
                if (sdkDataValue.StatusCode.Overflow)
                {
                    if (!IsOversampling())
                        // Inform the consumer that we have an interesting condition.
                        detectedInterestingConditions.Add(UAClientEngineException.Create(UAClientEngineResultCode.QueueOverflowNoOversampling));
                }

                // Most OPC servers are sane. We detect the discrepancies in timestamps, only to
                // signal those consumers who need to be in charge of what they get.
                // We allow up to 23 hours ahead of UTC. In nonsensical cases, we can mark the value as bad.
                // Otherwise we just log and pass it to the consumer.
                const double maximumClockOffsetEstimate = 23*60*60*1000.0; // 23 hours [ms]
                DateTime utcNow = DateTime.UtcNow;
                // With utcNow at 10:00 UTC, anything stamped after 09:00 UTC the next day counts
                // as ahead. The allowance is 82,800,000 ms.
                DateTime cutoffTime = utcNow.AddMilliseconds(maximumClockOffsetEstimate);
                if (sdkDataValue.ServerTimestamp > cutoffTime)
                {
                    // Sanitizing only marks the value bad. It is still delivered.
                    if (sanitize)
                        sdkDataValue.StatusCode = StatusCodes.BadInvalidTimestamp;
                    // Count and notify
                    int count = uaClientSession.Counters.Increment("MonitoredItemNotificationServerTimestampAhead");
                    // Only the first increment of each session counter is logged. A server with a
                    // bad clock therefore produces one log entry, not one per value.
                    if (count <= 1)
                    {
                        String endpointDescriptorString = uaClientSession.EndpointDescriptor.ToString();
                        UInt32 monitoredItemId = sdkMonitoredItemNotification.ClientHandle;
                        UAEngineEventSource.Log.MonitoredItemNotificationServerTimestampAhead(
                            endpointDescriptorString, monitoredItemId, sdkDataValue.ServerTimestamp, utcNow);
                    }
                }
                if (sdkDataValue.SourceTimestamp > cutoffTime)
                {
                    if (sanitize)
                        sdkDataValue.StatusCode = StatusCodes.BadInvalidTimestamp;
                    // Count and notify
                    int count = uaClientSession.Counters.Increment("MonitoredItemNotificationSourceTimestampAhead");
                    if (count <= 1)
                    {
                        String endpointDescriptorString = uaClientSession.EndpointDescriptor.ToString();
                        UInt32 monitoredItemId = sdkMonitoredItemNotification.ClientHandle;
                        UAEngineEventSource.Log.MonitoredItemNotificationSourceTimestampAhead(
                            endpointDescriptorString, monitoredItemId, sdkDataValue.SourceTimestamp, utcNow);
                    }
                }

                // A backwards timestamp is dropped only when sanitizing, and then nothing reaches
                // the consumer. Equal timestamps pass. Without sanitizing, nothing is done.
                if (sdkPreviousDataValue != null && (sdkDataValue.ServerTimestamp < sdkPreviousDataValue.ServerTimestamp))
                {
                    if (sanitize)
                        // It is bad... just discard the value
                        return;
                }

                if (sdkPreviousDataValue != null && (sdkDataValue.SourceTimestamp < sdkPreviousDataValue.SourceTimestamp))
                {
                    if (sanitize)
                        // It is bad... discard the value
                        return;
                }
            }

            exception = uaClientSession.MakeAttributeData(sdkDataValue, TimestampsToReturn.Both, out attributeData, out conversionWarnings);
            if (exception == null)
            {
                // The detected conditions reach the consumer only when conversion succeeded. On a
                // conversion error they are not passed on.
                conversionWarnings.AddRange(detectedInterestingConditions);
            }
        }

        // On the exception path, the attribute data and the warnings are both null.
        clientSubscription.OnMonitoredItemNotification(this, exception, attributeData, conversionWarnings);
    }
}

}
