/*
 * Watches the server's ServerStatus.State variable through a single monitored item and tells the
 * owning session when the server reports Shutdown. Each notification is decoded into a state, and
 * the State setter calls OnServerStateChange only when the value differs, so repeated identical
 * notifications do nothing. Subscription failures are counted per client session and logged only
 * while the count is at most one.
 */
namespace BriviNex.EasyOpc.UA.Toolkit
{
	using JetBrains.Annotations;
	using System;
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.Diagnostics.CodeAnalysis;
	using System.Diagnostics.Contracts;
	using System.Security;
	using BriviNex.EasyOpc.UA.AddressSpace;
	using BriviNex.EasyOpc.UA.Toolkit.Diagnostics;
	[SecuritySafeCritical]
	internal class UAStatusSubscription : UAEnhancedSubscription
	{
		/// <summary>
		/// Starts at the enum's default value, so a first notification equal to it raises no
		/// change.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private UAServerState _state;
		/// <summary>
		/// Registers the state item during construction; samplingInterval goes straight into that
		/// item's monitoring parameters.
		/// </summary>
		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public UAStatusSubscription([NotNull] UASubscriptionParameters subscriptionParameters, int samplingInterval) : base(subscriptionParameters)
		{
			this.StateMonitoredItem = new UAClientMonitoredItem(new UAMonitoringEntry(BriviNex.EasyOpc.UA.UAVariableIds.Server_ServerStatus_State, new UAMonitoringParameters(samplingInterval)));
			this.AddMonitoredItem(this.StateMonitoredItem);
		}
		[NotNull]
		private UAClientMonitoredItem StateMonitoredItem
		{
			get;
			set;
		}
		private UAServerState State
		{
			get
			{
				return this._state;
			}
			set
			{
				if (value == this._state)
					return;
				var oldValue = this._state;
				this._state = value;
				this.OnServerStateChange(oldValue);
			}
		}
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
		[CLSCompliant(false)]
		protected internal override void OnMonitoredItemNotification([NotNull] UAClientMonitoredItem clientMonitoredItem, [CanBeNull] Exception exception, [CanBeNull] UAAttributeData attributeData, [CanBeNull] List<Exception> warnings)
		{
			Contract.Requires<ArgumentNullException>(clientMonitoredItem != null, "clientMonitoredItem");
			// Either an exception is given, or both the attribute data and the warnings are.
			// Notifications that arrive without a session, or that fail to decode, are dropped
			// without changing State.
			Contract.Requires<ArgumentException>((exception != null) || ((attributeData != null) && (warnings != null)), "Incorrect combination of argument nullness.");
			UAEnhancedSession session = this.EnhancedSession;
			if (session == null)
				return;
			UAServerState decodedState;
			exception = UAEnhancedSessionBase.ObtainServerState(exception, attributeData, out decodedState);
			if (exception != null)
				return;
			this.State = decodedState;
		}
		[SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId="oldValue")]
		private void OnServerStateChange (UAServerState oldValue)
		{
			UAEnhancedSession session = this.EnhancedSession;
			UAServerState state = this.State;
			// Only a change into Shutdown acts; every other transition, including one out of
			// Shutdown, is ignored.
			if (state != UAServerState.Shutdown)
				return;
			if (session != null)
				session.ServerShutdown();
		}
		protected override void OnSubscriptionExceptionChange (Exception oldValue)
		{
			base.OnSubscriptionExceptionChange (oldValue);
			if (this.SubscriptionException != null)
			{
				string urlString = this.ClientSession.EndpointDescriptor.UrlString;
				// The count is kept per client session under this key. For example, the first
				// failure gets 1 and is logged; the second gets 2 and is not logged.
				int count = this.ClientSession.Counters.Increment("StatusSubscriptionFailure");
				if (count <= 1)
					UAEngineEventSource.Log.StatusSubscriptionFailure(urlString, this.SubscriptionException.Message);
			}
		}
	}
}
