/*
 * Connects monitored items to the underlying SDK subscription as they are added, changed or
 * removed, and forwards each item notification to the owning client session. Work on the SDK
 * subscription runs under the session's Serialize lock and is handed to Locker. If the
 * subscription itself has failed, a connecting item takes on the subscription's exception instead.
 * Notification forwarding remembers whether the previous output succeeded, so the subscription
 * warnings are added on the first success and on each success that follows a failure.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using System.Security;

using JetBrains.Annotations;
using Opc.Ua;

namespace BriviNex.EasyOpc.UA.Toolkit
{
	/// <summary>UA client subscription. (Monitored servers are accessed in the context of a specific session.)</summary>
	[CLSCompliant(false)]
	[SecuritySafeCritical]
	[ComVisible(false)]
	public class UAClientSubscription : UAClientSubscriptionBase
	{
		#region Constructor

		/// <summary>Constructor.</summary>
		/// <param name="subscriptionParameters">Subscription parameters.</param>

		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public UAClientSubscription([NotNull] UASubscriptionParameters subscriptionParameters)
			: base(subscriptionParameters)
		{
			#region Contract

			if (subscriptionParameters == null) throw new ArgumentNullException("subscriptionParameters");

			#endregion
		}

		#endregion

		#region Private Fields

		/// <summary>
		/// True when the previous notification had no exception. It starts false, so the very first
		/// successful notification also gets the subscription warnings.
		/// </summary>
		private bool _lastOutputSucceeded;

		#endregion

		#region Protected Methods

		/// <summary>Called after monitored item is added to this subscription.</summary>
		/// <param name="monitoredItem">UA monitored item.</param>
		[SecuritySafeCritical]
		protected override void AfterMonitoredItemAdded([NotNull] UAMonitoredItem monitoredItem)
		{
			#region Contract

			if (monitoredItem == null) throw new ArgumentNullException("monitoredItem");
			// The caller must already be inside the serialized context. This is checked only as a
			// code contract, not at run time by this method.
			Contract.Requires<InvalidOperationException>(IsSerialized());

			#endregion

			base.AfterMonitoredItemAdded(monitoredItem);

			// ConnectMonitoredItem locks on Session.Serialize, so it is only called once a session
			// exists.
			if (Session != null)
			{
				ConnectMonitoredItem(monitoredItem);
			}
		}

		/// <summary>Called after the monitored item is changed.</summary>
		/// <param name="monitoredItem">UA monitored item.</param>
		[SecuritySafeCritical]
		protected override void AfterMonitoredItemChanged([NotNull] UAMonitoredItem monitoredItem)
		{
			#region Contract

			if (monitoredItem == null) throw new ArgumentNullException("monitoredItem");

			#endregion

			base.AfterMonitoredItemChanged(monitoredItem);

			if (Session == null) return;	// (generic type; derived type always has non-null Session)
			lock (Session.Serialize)
			{
				// With no SDK subscription yet, the change is not passed to Locker.
				if (GetSdkSubscription() != null)
				{
					// ReSharper disable once SuspiciousTypeConversion.Global
					var clientMonitoredItem = (UAClientMonitoredItem)monitoredItem;
					Locker.AfterMonitoredItemChanged(clientMonitoredItem);
				}
			}
		}

		/// <summary>Called before monitored item is removed from this subscription.</summary>
		/// <param name="monitoredItem">UA monitored item.</param>
		[SecuritySafeCritical]
		protected override void BeforeMonitoredItemRemoved([NotNull] UAMonitoredItem monitoredItem)
		{
			#region Contract

			if (monitoredItem == null) throw new ArgumentNullException("monitoredItem");
			Contract.Requires<InvalidOperationException>(IsSerialized());

			#endregion

			// The item is disconnected from the SDK before the base class removes it, so it is
			// still registered while it is being detached.
			if (Session != null)
			{
				DisconnectMonitoredItem(monitoredItem);
			}

			base.BeforeMonitoredItemRemoved(monitoredItem);
		}

		/// <summary>
		/// The caller must ensure Session is non-null. The cast throws InvalidCastException for any
		/// item that is not a UAClientMonitoredItem.
		/// </summary>
		internal void ConnectMonitoredItem([NotNull] UAMonitoredItem monitoredItem)
		{
			var clientMonitoredItem = (UAClientMonitoredItem)monitoredItem;
			lock (Session.Serialize)
			{
				// A failed subscription cannot host items, so the item records the subscription's
				// exception and is not connected.
				if (SubscriptionException != null)
				{
					clientMonitoredItem.MonitoredItemException = SubscriptionException;
					return;
				}

				if (GetSdkSubscription() != null)
				{
					Locker.ConnectMonitoredItem(clientMonitoredItem);
				}
			}
		}

		internal void DisconnectMonitoredItem([NotNull] UAMonitoredItem monitoredItem)
		{
			lock (Session.Serialize)
			{
				if (GetSdkSubscription() != null)
				{
					var clientMonitoredItem = (UAClientMonitoredItem)monitoredItem;
					Locker.DisconnectMonitoredItem(clientMonitoredItem);
				}
			}
		}

		[CLSCompliant(false)]
		[SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "3")]
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
		protected internal virtual void OnMonitoredItemNotification([NotNull] UAClientMonitoredItem clientMonitoredItem,
			[CanBeNull] Exception exception, [CanBeNull] UAAttributeData attributeData, [CanBeNull] List<Exception> warnings)
		{
			#region Contract

			if (clientMonitoredItem == null) throw new ArgumentNullException("clientMonitoredItem");
			Contract.Requires<ArgumentException>(exception != null ||
				attributeData != null && warnings != null, "Incorrect combination of argument nullness.");

			#endregion

			UAClientSession clientSession = ClientSession;
			if (clientSession == null) return;

			// We do this with any result, not only with success
			bool successResult = exception == null;
			// By the contract, warnings is non-null whenever exception is null. For the sequence
			// failure, success, success, the warnings are appended only on the first success.
			if (successResult && !_lastOutputSucceeded)
			{
				warnings.AddRange(SubscriptionWarnings);
			}
			_lastOutputSucceeded = successResult;

			// The session receives the same warnings list, possibly extended in place above.
			clientSession.OnMonitoredItemNotification(clientMonitoredItem, exception, attributeData, warnings);
		}

		#endregion
	}
}
