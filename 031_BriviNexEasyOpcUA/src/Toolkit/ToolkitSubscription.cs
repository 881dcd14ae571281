namespace BriviNex.EasyOpc.UA.Toolkit
{
	#region Using directives

	using System;
	using System.Collections.Generic;
	using JetBrains.Annotations;
	using System.Diagnostics.CodeAnalysis;
	using System.Linq;
	using System.Runtime.InteropServices;
	using System.Security;

	using System.Diagnostics.Contracts;

	using BriviNex.BaseLib;
	using BriviNex.BaseLib.Diagnostics.Contracts;
	using BriviNex.BaseLib.Net;
	using BriviNex.BaseLib.Utilities;
	using BriviNex.EasyOpc.UA.Sdk.Shims;

	using BriviNex.EasyOpc.UA.AddressSpace;
	using BriviNex.EasyOpc.UA.Toolkit.Diagnostics;

	using Opc.Ua;
	using Opc.Ua.Client;
	#endregion

	/// <summary>
	/// OPC UA subscription object in the toolkit sense. Customized version of the native SDK subscription.
	/// Note that you don't need to create instances of this class directly - creation takes place automatically when you
	/// use subscriptions from the toolkit. This class is exposed primarily to add necessary customizations.
	/// </summary>
	[CLSCompliant(false)]
	[ComVisible(false)]
	[SecurityCritical]
	[BriviNex.BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[SuppressMessage("Microsoft.Security", "CA2117:AptcaTypesShouldOnlyExtendAptcaBaseTypes")]
	[SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase")]
	public class ToolkitSubscription : SubscriptionShim
	{
		#region Constructor

		/// <summary>
		/// Creates the object. For use in the CustomSubscriptionType property.
		/// </summary>
		public ToolkitSubscription()
		{
		}

		/// <summary>
		/// Constructor from another instance.
		/// </summary>
		/// <param name="template">The instance to create a copy of.</param>
		[SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		public ToolkitSubscription([NotNull] Subscription template)
			: base(template)
		{
			Contract.Requires<ArgumentNullException>(template != null, "template");
		}

		/// <summary>
		/// Constructor from another instance with option to copy event handlers.
		/// </summary>
		/// <param name="template">The instance to create a copy of.</param>
		/// <param name="copyEventHandlers">Flag indicating if the event handlers are to be copied.</param>
		public ToolkitSubscription([CanBeNull] Subscription template, bool copyEventHandlers)
			: base(template, copyEventHandlers)
		{
		}

		#endregion

		/// <summary>
		/// Subscription in the toolkit sense.
		/// </summary>
		[CanBeNull]
		public UAClientSubscriptionBase ClientSubscription { get; internal set; }

		/// <summary>
		/// Client session to which the subscription belongs.
		/// </summary>
		[CanBeNull]
		protected UAClientSession ClientSession
		{
			get
			{
				return (ClientSubscription == null ? null : ClientSubscription.ClientSession);
			}
		}

		/// <summary>
		/// Called before missing messages are republished.
		/// </summary>
		/// <param name="sequenceNumbersToRepublish">The sequence number of the messages to republish.</param>
		/// <remarks>
		/// Custom implementation should always call the base implementation first.
		/// </remarks>
		[SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		[SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
		[SecurityCritical]
		protected override void BeforeRepublishMissing(
			[NotNull] IEnumerable<uint> sequenceNumbersToRepublish)
		{
			// The sequence is materialized once so the base call, the count and Min/Max all read
			// the same items without enumerating the caller's sequence again.
			var sequenceNumbers = sequenceNumbersToRepublish.ToList();

			// The base implementation runs first, as the remarks require of overrides, even when
			// there is no toolkit session to log against.
			base.BeforeRepublishMissing(sequenceNumbers);

			// Without a toolkit session there are no counters or endpoint to log against, so only
			// the base handling takes place.
			if (ClientSession == null)
			{
				return;
			}

			var republishedCount = sequenceNumbers.Count;
			// Min and Max throw on an empty sequence, so at least one sequence number must be
			// passed in.
			var firstSequenceNumber = sequenceNumbers.Min();
			var lastSequenceNumber = sequenceNumbers.Max();
			// Force the swapping so that the first sequence number is smaller
			if (ToolkitSession.IsPastSequenceNumber(lastSequenceNumber, firstSequenceNumber))
			{
				// Numeric Min/Max do not follow sequence order once numbers wrap past
				// UInt32.MaxValue, so the pair is swapped to log the logically earlier number
				// first.
				ObjectUtilities.Swap(ref firstSequenceNumber, ref lastSequenceNumber);
			}

			// Log event
			var occurrenceCount = ClientSession.Counters.Increment("RepublishMissingMessages");
			// Only the first occurrence per session is written to the event log; later ones just
			// raise the counter, which keeps a misbehaving server from flooding the log.
			if (occurrenceCount <= 1)
			{
				var endpointDescriptor = ClientSession.EndpointDescriptor.ToString();
				UAEngineEventSource.Log.RepublishMissingMessages(endpointDescriptor, Id,
					republishedCount, firstSequenceNumber, lastSequenceNumber);
			}
		}

		/// <summary>
		/// Called when a message is received, before it is processed.
		/// </summary>
		/// <param name="dataChangeNotification">The notification message data.</param>
		/// <param name="notificationDataIndex">The index of notification message data in the array of notification data.</param>
		/// <param name="notificationMessage">The notification message.</param>
		/// <returns>
		/// Flag indicating that the message should be processed.
		/// </returns>
		/// <remarks>
		/// Custom implementation should always call base implementation first and return false if it returns false, before doing more.
		/// </remarks>
		[SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "2")]
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
		[SecurityCritical]
		[SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		protected override bool CheckDataChangeNotification(
			[NotNull] DataChangeNotification dataChangeNotification, int notificationDataIndex,
			[NotNull] NotificationMessage notificationMessage)
		{
			// A veto from the base implementation is passed on before anything else is done.
			if (!base.CheckDataChangeNotification(dataChangeNotification, notificationDataIndex,
				notificationMessage))
			{
				return false;
			}

			// With no toolkit session, messages pass through unlogged.
			if (ClientSession == null)
			{
				return true;
			}

			var monitoredItems = dataChangeNotification.MonitoredItems;
			// A null collection is treated the same as an empty one.
			if ((monitoredItems == null ? 0 : monitoredItems.Count) == 0)
			{
				// Log event
				var occurrenceCount = ClientSession.Counters.Increment("DataChangeNotificationMonitoredItemsEmpty");
				if (occurrenceCount <= 1)
				{
					var endpointDescriptor = ClientSession.EndpointDescriptor.ToString();
					var subscriptionId = Id;
					var sequenceNumber = notificationMessage.SequenceNumber;
					UAEngineEventSource.Log.DataChangeNotificationMonitoredItemsEmpty(endpointDescriptor, subscriptionId,
						notificationDataIndex, sequenceNumber);
				}

				// Do not return false - it has all kinds of other negative consequences in the toolkit.
			}

			// An empty notification is still accepted; it is only logged.
			return true;
		}

		/// <summary>
		/// Called when an unrecognized client handle is received (i.e. with no associated <see cref="MonitoredItem"/> object).
		/// </summary>
		/// <param name="message">The notification message data.</param>
		/// <param name="notifications">The notification message sub-data.</param>
		/// <param name="notification">The monitored item notification.</param>
		/// <remarks>
		/// When overriding, always call the base implementation first to perform the default tasks.
		/// </remarks>
		[SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
		[SecurityCritical]
		[SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "2")]
		protected override void OnMonitoredItemNotificationClientHandleUnknown(
			[NotNull] NotificationMessage message, [NotNull] DataChangeNotification notifications,
			[NotNull] MonitoredItemNotification notification)
		{
			base.OnMonitoredItemNotificationClientHandleUnknown(message, notifications, notification);

			// Nothing is logged without a session, but the base handling above has already run.
			if (ClientSession == null)
			{
				return;
			}

			// Log event
			var occurrenceCount = ClientSession.Counters.Increment("MonitoredItemNotificationClientHandleUnknown");
			if (occurrenceCount <= 1)
			{
				var endpointDescriptor = ClientSession.EndpointDescriptor.ToString();
				var subscriptionId = Id;
				var clientHandle = notification.ClientHandle;
				var sequenceNumber = message.SequenceNumber;
				UAEngineEventSource.Log.MonitoredItemNotificationClientHandleUnknown(endpointDescriptor, subscriptionId,
					clientHandle, sequenceNumber);
			}
		}

		/// <summary>
		/// Called when the server sends its status change notification message.
		/// </summary>
		/// <param name="statusChangeNotification">The received <see cref="StatusChangeNotification"/> object.</param>
		/// <remarks>
		/// When overriding, always call the base implementation first to perform the default tasks.
		/// </remarks>
		[SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
		[SecurityCritical]
		[SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		protected override void OnStatusChangeNotification(
			[NotNull] StatusChangeNotification statusChangeNotification)
		{
			// Checked before the base call, which receives the same argument.
			PublicNoContract.RequiresNotNull(statusChangeNotification,
				nameof(statusChangeNotification));

			base.OnStatusChangeNotification(statusChangeNotification);

			// The status is forwarded only when attached to a toolkit subscription; the base
			// handling has run either way.
			if (ClientSubscription == null)
			{
				return;
			}

			ClientSubscription.SdkStatusChange(statusChangeNotification.Status);
		}

		/// <summary>
		/// Called when a message is received, before it is processed.
		/// </summary>
		/// <param name="message">The notification message.</param>
		/// <returns>
		/// Flag indicating that the message should be processed.
		/// </returns>
		/// <remarks>
		/// Custom implementation should always call base implementation first and return false if it returns false, before doing more.
		/// </remarks>
		[SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
		[SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		[SecurityCritical]
		protected override bool PreprocessNotification([NotNull] NotificationMessage message)
		{
			// A veto from the base implementation is passed on before the publish time is checked.
			if (!base.PreprocessNotification(message))
			{
				return false;
			}

			// Without a session and a toolkit subscription there are no counters or parameters, so
			// the message is accepted unchecked.
			if (ClientSession == null)
			{
				return true;
			}

			if (ClientSubscription == null)
			{
				return true;
			}

			// A single reference time is used for both checks and for the logged values, so the
			// log shows exactly what was compared.
			var now = DateTime.UtcNow;
			var publishTime = message.PublishTime;

			// Check publish time being potentially ahead
			const double maximumPublishTimeDeltaMilliseconds = 23*60*60*1000.0;
			// The window is 23*60*60*1000 = 82,800,000 ms, i.e. 23 hours either side of the
			// current UTC time.
			var maximumPublishTime = now.AddMilliseconds(maximumPublishTimeDeltaMilliseconds);
			if (publishTime > maximumPublishTime)
			{
				// Log message
				var occurrenceCount = ClientSession.Counters.Increment("PublishTimeAhead");
				if (occurrenceCount <= 1)
				{
					var endpointDescriptor = ClientSession.EndpointDescriptor.UrlString;
					var subscriptionId = Id;
					var sequenceNumber = message.SequenceNumber;
					UAEngineEventSource.Log.PublishTimeAhead(endpointDescriptor, subscriptionId, sequenceNumber,
						publishTime, now);
				}

				// The event is logged whether or not the message is kept; it is rejected only when
				// the parameters disallow publish times ahead.
				if (!ClientSubscription.ClientSubscriptionParameters.AllowPublishTimeAhead)
				{
					return false;
				}
			}

			// Check publish time being potentially stale
			const double maximumStateDeltaMilliseconds = 23*60*60*1000.0;
			var minimumPublishTime = now.AddMilliseconds(-maximumStateDeltaMilliseconds);
			if (publishTime < minimumPublishTime)
			{
				// Log message
				var occurrenceCount = ClientSession.Counters.Increment("PublishTimeStale");
				if (occurrenceCount <= 1)
				{
					var endpointDescriptor = ClientSession.EndpointDescriptor.UrlString;
					var subscriptionId = Id;
					var sequenceNumber = message.SequenceNumber;
					UAEngineEventSource.Log.PublishTimeStale(endpointDescriptor, subscriptionId, sequenceNumber, publishTime, now
						);
				}

				// Same pattern as above: logged always, rejected only when stale publish times are
				// disallowed.
				if (!ClientSubscription.ClientSubscriptionParameters.AllowPublishTimeStale)
				{
					return false;
				}
			}


			// A message that passes both checks, or is allowed despite them, is processed.
			return true;
		}
	}
}
