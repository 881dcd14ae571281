/*
 * Wraps the OPC UA SDK subscription to link it to a client subscription from the engine and to add
 * checks and diagnostics on incoming notifications. Each override calls its base implementation
 * first. Only when a client subscription with a client session is attached does it then count
 * unusual conditions on that client session, logging each to the event source on its first
 * occurrence. PreprocessNotification can reject a message whose publish time lies more than 23
 * hours from the current UTC time, depending on the subscription's parameters. The data-change and
 * client-handle checks only log. Status changes are passed on to the client subscription, and the
 * range of sequence numbers to republish is ordered with ToolkitSession.IsPastSequenceNumber.
 */
#region Using directives
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security;
using JetBrains.Annotations;

using BriviNex.BaseLib;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;
using BriviNex.BaseLib.Utilities;

using Opc.Ua;
using Opc.Ua.Client;

using BriviNex.EasyOpc.UA.Sdk.Shims;
using BriviNex.EasyOpc.UA.Toolkit.Diagnostics;
#endregion

namespace BriviNex.EasyOpc.UA.Toolkit
{
    /// <summary>
    /// Shim to the SDK's subscription that is reverse-compatible to the pre-SDK subscription provided with
    /// the initial versions of the stack (version 1.02).
    /// </summary>
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [CLSCompliant(false)]
    [ComVisible(false)]
    [SecurityCritical]
    [SuppressMessage("Microsoft.Security", "CA2117:AptcaTypesShouldOnlyExtendAptcaBaseTypes", Justification = "OPC .NET API 2.0")]
    [SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase", Justification = "OPC .NET API 2.0")]
    public class ToolkitSubscription : SubscriptionShim
    {
        #region Constructors

        /// <summary>
        /// ClientSubscription stays null until code inside the assembly sets it, and until then the
        /// overrides keep the base behavior.
        /// </summary>
        public ToolkitSubscription()
        {
        }

        /// <summary>
        /// Copies from an SDK subscription; the null check runs after the base constructor has
        /// already received template.
        /// </summary>
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "OPC .NET API 2.0")]
        public ToolkitSubscription(
            [NotNull] Subscription template)
            : base(template)
        {
            ContractUtils.RequiresNotNull(template, "template");
        }

        /// <summary>
        /// Unlike the single-argument constructor, this one does not check template, which may be
        /// null; copyEventHandlers is passed to the base unchanged.
        /// </summary>
        public ToolkitSubscription(
            [CanBeNull] Subscription template,
            bool copyEventHandlers)
            : base(template, copyEventHandlers)
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Client subscription the subscription belongs to.
        /// </summary>
        [CanBeNull]
        public UAClientSubscriptionBase ClientSubscription { get; internal set; }

        /// <summary>
        /// Convenience property, redirecting to the <see cref="ClientSubscription"/> property's <see cref="UAClientSubscriptionBase.ClientSession"/>.
        /// </summary>
        [CanBeNull]
        protected UAClientSession ClientSession
        {
            // Null when no client subscription is set or when it has no client session; most
            // overrides here return early in that case.
            get { return this.ClientSubscription != null ? this.ClientSubscription.ClientSession : null; }
        }

        #endregion

        [SecurityCritical]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires", Justification = "Different method in the base class.")]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "OPC .NET API 2.0")]
        protected override void BeforeRepublishMissing([NotNull] IEnumerable<uint> sequenceNumbersToRepublish)
        {
            // Enumerates the input once into a list, so the base and the logging below see the
            // same numbers.
            List<uint> list = sequenceNumbersToRepublish.ToList();
            base.BeforeRepublishMissing(list);

            if (this.ClientSession == null)
            {
                return;
            }

            // Log.

            int count = list.Count;
            // Min and Max need at least one element, so this logging expects a non-empty list.
            uint minSequenceNumber = list.Min();
            uint maxSequenceNumber = list.Max();

            // Plain Min and Max ignore wraparound. For {4294967294, 1} they give 1 and 4294967294,
            // and because 1 counts as following 4294967294, the two are swapped so the log reads
            // 4294967294 to 1. For a single number both are equal, and the swap changes nothing.
            if (ToolkitSession.IsPastSequenceNumber(maxSequenceNumber, minSequenceNumber))
            {
                ObjectUtilities.Swap(ref minSequenceNumber, ref maxSequenceNumber);
            }

            // Counted on every call that has a client session; logged only the first time for that
            // client session.
            int reRepublishMissingCount = this.ClientSession.Counters.Increment("RepublishMissingMessages");
            if (reRepublishMissingCount <= 1)
            {
                string endpoint = this.ClientSession.EndpointDescriptor.ToString();
                UAEngineEventSource.Log.RepublishMissingMessages(endpoint, this.Id, count, minSequenceNumber, maxSequenceNumber);
            }
        }

        [SecurityCritical]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "OPC .NET API 2.0")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "2", Justification = "OPC .NET API 2.0")]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires", Justification = "Different method in the base class.")]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "OPC .NET API 2.0")]
        protected override bool CheckDataChangeNotification(
            [NotNull]DataChangeNotification dataChangeNotification,
            int notificationDataIndex,
            [NotNull] NotificationMessage notificationMessage)
        {
            // A notification the base rejects is not examined. This override never rejects
            // anything itself; it only logs a data change with no monitored items, and it treats a
            // null collection as empty.
            if (!base.CheckDataChangeNotification(dataChangeNotification, notificationDataIndex, notificationMessage))
                return false;

            if (this.ClientSession == null)
                return true;

            MonitoredItemNotificationCollection monitoredItems = dataChangeNotification.MonitoredItems;
            int itemCount = monitoredItems == null ? 0 : monitoredItems.Count;

            if (itemCount == 0)
            {
                int count = this.ClientSession.Counters.Increment("DataChangeNotificationMonitoredItemsEmpty");
                if (count <= 1)
                {
                    var endpointUrl = this.ClientSession.EndpointDescriptor.ToString();
                    uint subscriptionClientId = this.Id;
                    uint sequenceNumber = notificationMessage.SequenceNumber;
                    UAEngineEventSource.Log.DataChangeNotificationMonitoredItemsEmpty(endpointUrl, subscriptionClientId, notificationDataIndex, sequenceNumber);
                }
            }

            return true;
        }


        [SecurityCritical]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "BaseLib")]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "OPC .NET API 2.0")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "2", Justification = "OPC .NET API 2.0")]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires", Justification = "Different method in the base class.")]
        protected override void OnMonitoredItemNotificationClientHandleUnknown(
            [NotNull] NotificationMessage message,
            [NotNull] DataChangeNotification notifications,
            [NotNull] MonitoredItemNotification notification)
        {
            base.OnMonitoredItemNotificationClientHandleUnknown(message, notifications, notification);

            if (this.ClientSession == null)
                return;

            // Counts a data-change item whose client handle the base did not recognize; on the
            // first occurrence, the client handle and the message's sequence number are logged.
            int count = this.ClientSession.Counters.Increment("MonitoredItemNotificationClientHandleUnknown");

            if (count <= 1)
            {
                var endpointUrl = this.ClientSession.EndpointDescriptor.ToString();
                uint subscriptionClientId = this.Id;
                uint clientHandle = notification.ClientHandle;
                uint sequenceNumber = message.SequenceNumber;
                UAEngineEventSource.Log.MonitoredItemNotificationClientHandleUnknown(endpointUrl, subscriptionClientId, clientHandle, sequenceNumber);
            }
        }

        [SecurityCritical]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires", Justification = "Different method in the base class.")]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "OPC .NET API 2.0")]
        protected override void OnStatusChangeNotification(
            [NotNull] StatusChangeNotification statusChangeNotification)
        {
            PublicNoContract.RequiresNotNull(statusChangeNotification, "statusChangeNotification");

            base.OnStatusChangeNotification(statusChangeNotification);

            if (this.ClientSubscription == null)
                return;

            // Forwards only the status code, after the base has processed the notification;
            // without a client subscription, nothing is forwarded.
            this.ClientSubscription.SdkStatusChange(statusChangeNotification.Status);
        }

        [SecurityCritical]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires", Justification = "Different method in the base class.")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "BaseLib")]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "OPC .NET API 2.0")]
        protected override bool PreprocessNotification([NotNull]NotificationMessage message)
        {
            // A rejection by the base stands. The publish-time checks below need both a client
            // session and a client subscription, and without either one the message is accepted.
            if (!base.PreprocessNotification(message))
                return false;

            if (this.ClientSession == null)
                return true;

            if (this.ClientSubscription == null)
                return true;

            // PublishTime check
            DateTime now = DateTime.UtcNow;

            // Publish time in the future?
            DateTime publishTime = message.PublishTime;
            // 82,800,000 ms, or 23 hours; the upper limit is the current UTC time plus this
            // amount.
            const double publishTimeMaximumPast = 23.0 * 3600.0 * 1000.0;  // 23 hours.
            DateTime maximumPastPublishTime = now.AddMilliseconds(publishTimeMaximumPast);
            // Example: a publish time 24 hours after now exceeds the limit, is counted as
            // PublishTimeAhead, and the message is dropped unless AllowPublishTimeAhead is set.
            if (publishTime > maximumPastPublishTime)
            {
                int count = this.ClientSession.Counters.Increment("PublishTimeAhead");
                if (count <= 1)
                {
                    var endpointUrl = this.ClientSession.EndpointDescriptor.UrlString;
                    uint subscriptionClientId = this.Id;
                    uint sequenceNumber = message.SequenceNumber;
                    UAEngineEventSource.Log.PublishTimeAhead(endpointUrl, subscriptionClientId, sequenceNumber, publishTime, now);
                }

                if (!this.ClientSubscription.ClientSubscriptionParameters.AllowPublishTimeAhead)
                    return false;
            }

            // Publish time too old?
            const double publishTimeMaximumFuture = 23.0 * 3600.0 * 1000.0;  // 23 hours.
            // The lower limit is the current UTC time minus 23 hours. Both limits use the same
            // now, so a message can fall outside at most one of them.
            DateTime minimumPastPublishTime = now.AddMilliseconds(-publishTimeMaximumFuture);
            if (publishTime < minimumPastPublishTime)
            {
                int count = this.ClientSession.Counters.Increment("PublishTimeStale");
                if (count <= 1)
                {
                    var endpointUrl = this.ClientSession.EndpointDescriptor.UrlString;
                    uint subscriptionClientId = this.Id;
                    uint sequenceNumber = message.SequenceNumber;
                    UAEngineEventSource.Log.PublishTimeStale(endpointUrl, subscriptionClientId, sequenceNumber, publishTime, now);
                }

                // A stale publish time is always counted, but it rejects the message only when
                // AllowPublishTimeStale is off.
                if (!this.ClientSubscription.ClientSubscriptionParameters.AllowPublishTimeStale)
                    return false;
            }

            // Messages inside the window are accepted, and so are messages outside it when the
            // matching allowance is set.
            return true;
        }
    }
}
