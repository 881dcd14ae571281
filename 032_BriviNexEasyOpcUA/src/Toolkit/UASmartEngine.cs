#pragma warning disable 1634, 1691
namespace BriviNex.EasyOpc.UA.Toolkit
{
	using System;
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.Linq;
	using System.Runtime.InteropServices;
	using System.Runtime.Versioning;
	using System.Security;
	using System.Security.Permissions;

	using JetBrains.Annotations;
	using BriviNex.BaseLib.Diagnostics.Contracts;
	using BriviNex.BaseLib.Testing;
	using BriviNex.BaseLib.Threading;
	using BriviNex.EasyOpc.UA.Engine;
	using BriviNex.EasyOpc.UA.Internal;
	using Opc = global::Opc.Ua;

	/// <summary>
	///    Manages a collection of UA smart sessions.
	/// </summary>
	[SecuritySafeCritical]
	[CLSCompliant(false)]
	[ComVisible(false)]
	public class UASmartEngine : UAClientEngine
	{
		#region Parameterless constructor

		// Disable 'this' used in constructor argument warning.
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public UASmartEngine()
		{
			// The worker is created first and without starting; it only begins in StartWork, once
			// the engine parameters supply the period.
			this._garbageCollectionWorker = new PeriodicWorker(this.GarbageCollector, false);
			this._smartSessionDictionary = new Dictionary<UASmartSessionDescriptor, UASmartSession>();
			// These calls reach virtual factory methods from the constructor, so an override runs
			// before the derived constructor body and must not depend on derived fields.
			this._smartSessionParameters = this.CreateSmartSessionParameters();
			this.ClientIsolator = this.CreateClientIsolator();
			this._clientMonitoredItemParameters = this.CreateClientMonitoredItemParameters();
			this._clientSubscriptionParameters = this.CreateClientSubscriptionParameters();
		}

		#endregion

		#region CreateClientEngineParameters
		/// <summary>
		///    Creates an instance of <see cref="UAClientEngineParameters"/>.
		/// </summary>
		/// <returns>
		///    Instance of <see cref="UAClientEngineParameters"/>.
		/// </returns>
		[JetBrains.Annotations.NotNull]
		protected override UAClientEngineParameters CreateClientEngineParameters()
		{
			ContractUtils.EnsuresNotNullResult<UAClientEngineParameters>();

			return null;
		}
		#endregion

		#region CreateClientMonitoredItemParameters
		/// <summary>
		///    Creates an instance of <see cref="UAClientMonitoredItemParameters"/>.
		/// </summary>
		/// <returns>
		///    Instance of <see cref="UAClientMonitoredItemParameters"/>.
		/// </returns>
		[JetBrains.Annotations.NotNull]
		protected virtual UAClientMonitoredItemParameters CreateClientMonitoredItemParameters()
		{
			ContractUtils.EnsuresNotNullResult<UAClientMonitoredItemParameters>();

			return null;
		}
		#endregion

		#region CreateClientSubscriptionParameters
		/// <summary>
		///    Creates an instance of <see cref="UAClientSubscriptionParameters"/>.
		/// </summary>
		/// <returns>
		///    Instance of <see cref="UAClientSubscriptionParameters"/>.
		/// </returns>
		[JetBrains.Annotations.NotNull]
		protected virtual UAClientSubscriptionParameters CreateClientSubscriptionParameters()
		{
			ContractUtils.EnsuresNotNullResult<UAClientSubscriptionParameters>();

			return null;
		}
		#endregion

		#region CreateClientIsolator
		/// <summary>
		///    Creates an instance of <see cref="UASmartClientIsolator"/>.
		/// </summary>
		/// <returns>
		///    Instance of <see cref="UASmartClientIsolator"/>.
		/// </returns>
		[JetBrains.Annotations.NotNull]
		protected virtual UASmartClientIsolator CreateClientIsolator()
		{
			ContractUtils.EnsuresNotNullResult<UASmartClientIsolator>();

			return null;
		}
		#endregion

		#region CreateSmartSessionParameters
		/// <summary>
		///    Creates an instance of <see cref="UASmartSessionParameters"/>.
		/// </summary>
		/// <returns>
		///    Instance of <see cref="UASmartSessionParameters"/>.
		/// </returns>
		[JetBrains.Annotations.NotNull]
		protected virtual UASmartSessionParameters CreateSmartSessionParameters()
		{
			ContractUtils.EnsuresNotNullResult<UAClientSessionParameters>();

			return null;
		}
		#endregion

		#region SmartEngineParameters
		/// <summary>
		///    Gets the object holding parameters related to the smart engine.
		/// </summary>
		[NotNull]
		[InvalidValue(null, typeof(ArgumentNullException))]
		public UASmartEngineParameters SmartEngineParameters
		{
			get
			{
				ContractUtils.EnsuresNotNullResult<UASmartEngineParameters>();

				return null;
			}
		}
		#endregion

		#region ClientMonitoredItemParameters
		/// <summary>
		///    Gets or sets the object holding parameters related to client monitored items.
		/// </summary>
		[NotNull]
		[InvalidValue(null, typeof(ArgumentNullException))]
		public UAClientMonitoredItemParameters ClientMonitoredItemParameters
		{
			get
			{
				ContractUtils.EnsuresNotNullResult<UAClientMonitoredItemParameters>();

				return null;
			}
			set
			{
				ContractUtils.RequiresNotNull(value, "value");
			}
		}
		#endregion

		#region ClientSubscriptionParameters
		/// <summary>
		///    Gets or sets the object holding parameters related to client subscriptions.
		/// </summary>
		[NotNull]
		[InvalidValue(null, typeof(ArgumentNullException))]
		public UAClientSubscriptionParameters ClientSubscriptionParameters
		{
			get
			{
				ContractUtils.EnsuresNotNullResult<UAClientSubscriptionParameters>();

				return null;
			}
			set
			{
				ContractUtils.RequiresNotNull(value, "value");
			}
		}
		#endregion

		#region SmartSessionParameters
		/// <summary>
		///    Gets or sets the object holding parameters related to smart sessions.
		/// </summary>
		[NotNull]
		[InvalidValue(null, typeof(ArgumentNullException))]
		public UASmartSessionParameters SmartSessionParameters
		{
			get
			{
				ContractUtils.EnsuresNotNullResult<UASmartSessionParameters>();

				return null;
			}
			set
			{
				ContractUtils.RequiresNotNull(value, "value");
			}
		}
		#endregion

		#region ClientIsolator
		/// <summary>
		///    Gets the object holding parameters related to client isolation.
		/// </summary>
		[NotNull]
		[InvalidValue(null, typeof(ArgumentNullException))]
		public UASmartClientIsolator ClientIsolator { get; private set; }
		#endregion

		#region ForceClosure
		/// <summary>
		///    Forces immediate closure of all unused smart sessions.
		/// </summary>
		public void ForceClosure()
		{
			// An exception should not normally happen when executing this.
			lock (this.Serialize)
			{
				// Every session passes the predicate and the timeout is -1, so this waits without
				// limit for all unused sessions to be removed, unlike the periodic sweep.
				this.RemoveAndDisposeUnusedSessions
				(
					delegate(UASmartSession smartSession)
					{
						// All sessions should be released after this operation.
						// In any case, if something from the current UI thread still holds any of remaining smart sessions, exception will be thrown
						// when the UI thread tries to do something on a disposed object, i.e. this is "deterministic", robust behavior.
						return true;
					},
					-1
				);
			}
		}
		#endregion

		#region RemoveAndDisposeUnusedSessions
		/// <summary>
		/// Removes the sessions the predicate selects; callers pass -1 to wait without limit or a
		/// finite number of milliseconds.
		/// </summary>
		private bool RemoveAndDisposeUnusedSessions([NotNull] Predicate<UASmartSession> predicate, int millisecondsTimeout)
		{
			ContractUtils.RequiresNotNull(predicate, "predicate");
			return false;
		}
		#endregion

		#region RequestSmartSession
		/// <summary>
		///    Requests for a smart session on a given endpoint represented by <paramref name="endpointDescriptor"/>.
		/// </summary>
		/// <param name="endpointDescriptor">An endpoint descriptor representing the endpoint to connect to.</param>
		/// <param name="clientIsolator">Parameters related to node isolation of this subscription.</param>
		/// <returns>
		///    A reference to an existing or newly created smart session corresponding to a given server endpoint.
		/// </returns>
		/// <remarks>
		///	  Returned smart session shall be released with the <see cref="ReleaseSmartSession"/> method after being used.
		/// </remarks>
		[NotNull]
		public UASmartSession RequestSmartSession([NotNull] UAEndpointDescriptor endpointDescriptor,
			[NotNull] UASmartClientIsolator clientIsolator)
		{
			ContractUtils.RequiresNotNull(endpointDescriptor, "endpointDescriptor");
			ContractUtils.RequiresNotNull(clientIsolator, "clientIsolator");
			ContractUtils.EnsuresNotNullResult<UASmartSession>();

			return null;
		}
		#endregion

		#region ReleaseSmartSession

		/// <summary>
		///    Cancels requesting of a session represented by given <paramref name="smartSession"/>.
		/// </summary>
		/// <param name="smartSession">The instance of smart session to release.</param>
		/// <remarks>
		///    This method must not be called multiple times on the same instance of smart session.
		///    If a given smart session has been already fully released to the pool of unused smart sessions when it is
		///    calling this method then exception will be thrown.
		/// </remarks>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		public void ReleaseSmartSession([NotNull] UASmartSession smartSession)
		{
			ContractUtils.RequiresNotNull(smartSession, "smartSession");
			// A session may only be released to the engine that handed it out; the null check
			// keeps this condition from failing before the null precondition reports.
			global::System.Diagnostics.Contracts.Contract.Requires<ArgumentException>((smartSession == null) || (smartSession.Engine == this), null);
		}
		#endregion

		#region Dispose
		/// <summary>
		/// The collection worker is disposed only on explicit disposal; during finalization,
		/// managed objects may already be gone.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				this._garbageCollectionWorker.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region OnMonitoredItemNotification(UAClientMonitoredItem...)
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
		[CLSCompliant(false)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
		protected internal override void OnMonitoredItemNotification([NotNull] UAClientMonitoredItem clientMonitoredItem,
			[CanBeNull] Exception exception, [CanBeNull] UAAttributeData attributeData, [CanBeNull] List<Exception> warnings)
		{
			// Base handling runs first, then the typed overload; this engine expects only smart
			// monitored items, and any other kind fails the cast.
			base.OnMonitoredItemNotification(clientMonitoredItem, exception, attributeData, warnings);
			
			UASmartMonitoredItem smartMonitoredItem = (UASmartMonitoredItem)clientMonitoredItem;
			this.OnMonitoredItemNotification(smartMonitoredItem, exception, attributeData, warnings);
		}
		#endregion

		#region OnMonitoredItemNotification - virtual
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
		[CLSCompliant(false)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
		protected virtual void OnMonitoredItemNotification([NotNull] UASmartMonitoredItem smartMonitoredItem,
			[CanBeNull] Exception exception, [CanBeNull] UAAttributeData attributeData, [CanBeNull] List<Exception> warnings)
		{
			ContractUtils.RequiresNotNull(smartMonitoredItem, "smartMonitoredItem");
			// Either an exception is given, or attribute data and warnings both are; for example,
			// data with null warnings and no exception fails this check.
			global::System.Diagnostics.Contracts.Contract.Requires<ArgumentException>
			(
				(exception != null) || ((attributeData != null) && (warnings != null)),
				"Incorrect combination of argument nullness."
			);
		}
		#endregion

		#region NewSmartSession - virtual
		[NotNull]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
		protected virtual UASmartSession NewSmartSession([NotNull] UASmartSessionDescriptor smartSessionDescriptor)
		{
			ContractUtils.RequiresNotNull(smartSessionDescriptor, "smartSessionDescriptor");
			ContractUtils.EnsuresNotNullResult<UASmartSession>();

			return null;
		}
		#endregion

		#region SetupSmartSession
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		protected virtual void SetupSmartSession([NotNull] UASmartSession smartSession)
		{
			ContractUtils.RequiresNotNull(smartSession, "smartSession");
		}
		#endregion

		#region StartWork
		protected override void StartWork()
		{
			base.StartWork();
			// Base work starts before the sweep, and the period is read at start time, so a change
			// to GarbageCollectionPeriod takes effect on the next start.
			this._garbageCollectionWorker.Start(this.SmartEngineParameters.GarbageCollectionPeriod);
		}
		#endregion

		#region StopWork
		protected override void StopWork()
		{
			// Reverse order of StartWork: the sweep stops before base work shuts down, so it never
			// runs against a stopped engine.
			this._garbageCollectionWorker.Stop();
			base.StopWork();
		}
		#endregion

		#region CreateSmartSession
		[NotNull]
		private UASmartSession CreateSmartSession([NotNull] UASmartSessionDescriptor smartSessionDescriptor)
		{
			ContractUtils.RequiresNotNull(smartSessionDescriptor, "smartSessionDescriptor");
			ContractUtils.EnsuresNotNullResult<UASmartSession>();

			return null;
		}
		#endregion

		#region GarbageCollector
		private void GarbageCollector()
		{
			// One tick count is read per sweep so every session is judged against the same moment;
			// Environment.TickCount wraps after about 24.9 days, so the comparison in IsHeldAt
			// must allow for wrap-around.
			int now = Environment.TickCount;
			this.RemoveAndDisposeUnusedSessions
			(
				delegate(UASmartSession smartSession)
				{
					// Only sessions not held at the sweep moment are closed; a held session
					// survives to a later sweep.
					return !smartSession.IsHeldAt(now);
				},
				1000
			);
		}
		#endregion

		#region ObjectInvariant
		/// <summary>
		/// Every field listed here must be non-null after construction, so setters and overrides of
		/// the factory methods must never store null.
		/// </summary>
		[global::System.Diagnostics.Contracts.ContractInvariantMethod, UsedImplicitly]
		private void ObjectInvariant()
		{
			global::System.Diagnostics.Contracts.Contract.Invariant(this._clientMonitoredItemParameters != null);
			global::System.Diagnostics.Contracts.Contract.Invariant(this._clientSubscriptionParameters != null);
			global::System.Diagnostics.Contracts.Contract.Invariant(this._garbageCollectionWorker != null);
			global::System.Diagnostics.Contracts.Contract.Invariant(this._smartSessionDictionary != null);
			global::System.Diagnostics.Contracts.Contract.Invariant(this._smartSessionParameters != null);
			global::System.Diagnostics.Contracts.Contract.Invariant(this.ClientIsolator != null);
		}
		#endregion

		#region Variables

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[NotNull]
		private UAClientMonitoredItemParameters _clientMonitoredItemParameters;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[NotNull]
		private UAClientSubscriptionParameters _clientSubscriptionParameters;

		[NotNull]
		private readonly PeriodicWorker _garbageCollectionWorker;

		/// <summary>
		/// One smart session per descriptor; requests with an equal descriptor share the same
		/// session.
		/// </summary>
		[NotNull]
		private readonly Dictionary<UASmartSessionDescriptor, UASmartSession> _smartSessionDictionary;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[NotNull]
		private UASmartSessionParameters _smartSessionParameters;
		#endregion
	}
}
