using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Diagnostics.Contracts;
using System.Security;
using System.Threading;

using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.EasyOpc.DataAccess;
using BriviNex.EasyOpc.DataAccess.OperationModel;

using OperationResult = BriviNex.BaseLib.OperationModel.OperationResult;
using ItemValueResult = Opc.Da.ItemValueResult;


namespace BriviNex.EasyOpc.NetApi.DataAccess
{
#pragma warning disable 618

	/// <summary>
	/// An instance of an EasyOPC Classic subscription (subscribed asynchronously for several OPC items from one OPC server).
	/// </summary>
	[SecuritySafeCritical]
	[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
	// ReSharper disable once ClassNeverInstantiated.Global
	internal partial class NetApiSubscription : IDisposable
	{
		#region Construction

		/// <summary>
		/// Initializes a new instance of the <see cref="NetApiSubscription"/> class.
		/// </summary>
		/// <param name="subscriptionSetId">The subscription set ID.</param>
		/// <param name="serverDescriptor">The server descriptor.</param>
		/// <param name="netApiEasyDAClient">The EasyDAClient instance to be used for sync calls.</param>
		/// <param name="subscriptionHandleManager">A subscription handle manager.</param>
		/// <param name="opcServerCache">OPC server cache for pooling consumed OPC servers.</param>
		/// <param name="subscriptionCanceled">Action to be performed when the subscription has been canceled.</param>
		public NetApiSubscription(
			Guid subscriptionSetId,
			[NotNull] ServerDescriptor serverDescriptor,
			[NotNull] NetApiEasyDAClient netApiEasyDAClient,
			[NotNull] NetApiSubscriptionHandleManager subscriptionHandleManager,
			[NotNull] NetApiOpcServerCache opcServerCache,
			[NotNull] Action<NetApiSubscription> subscriptionCanceled)
		{
			// All five collaborators are required; the object invariants rely on them being
			// non-null.
			ContractUtils.RequiresNotNull(serverDescriptor, "serverDescriptor");
			ContractUtils.RequiresNotNull(netApiEasyDAClient, "netApiEasyDAClient");
			ContractUtils.RequiresNotNull(subscriptionHandleManager, "subscriptionHandleManager");
			ContractUtils.RequiresNotNull(opcServerCache, "opcServerCache");
			ContractUtils.RequiresNotNull(subscriptionCanceled, "subscriptionCanceled");
		}

		#endregion

		#region Public properties

		/// <summary>
		/// Gets the server descriptor.
		/// </summary>
		/// <value>The server descriptor.</value>
		[NotNull]
		public ServerDescriptor ServerDescriptor
		{
			// The result is never null.
			get
			{
				ContractUtils.EnsuresNotNullResult<ServerDescriptor>();
				return default(ServerDescriptor);
			}
		}

		/// <summary>
		/// Gets the subscription identifier.
		/// </summary>
		/// <value>
		/// The global unique identifier of the subscription.
		/// </value>
		public Guid SubscriptionId { get; private set; }

		/// <summary>
		/// Gets the subscription set identifier.
		/// </summary>
		/// <value>
		/// The global unique identifier of the subscription set.
		/// </value>
		public Guid SubscriptionSetId { get; private set; }

		#endregion

		#region Events

		/// <summary>
		/// Occurs when an item has new value.
		/// </summary>
		[field: NonSerialized]
		public event EasyDAItemChangedEventHandler ItemChanged;

		#endregion

		#region Equality

		/// <summary>
		/// Determines whether the specified <see cref="System.Object"/> is equal to this instance.
		/// </summary>
		/// <param name="obj">The <see cref="System.Object"/> to compare with this instance.</param>
		/// <returns>
		///   <c>true</c> if the specified <see cref="System.Object"/> is equal to this instance; otherwise, <c>false</c>.
		/// </returns>
		public override bool Equals([CanBeNull] object obj)
		{
			// Same reference is equal without comparing identifiers.
			if (object.ReferenceEquals(this, obj))
				return true;
			var other = obj as NetApiSubscription;
			// Two instances are equal when they carry the same SubscriptionId, even if they are
			// different objects; null and other types are never equal.
			return other != null && other.SubscriptionId == this.SubscriptionId;
		}

		/// <summary>
		/// Returns a hash code for this instance.
		/// </summary>
		/// <returns>
		/// A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table.
		/// </returns>
		public override int GetHashCode()
		{
			// Must stay consistent with Equals: both use only SubscriptionId, so the identifier
			// must not change while the instance is stored in a hash-based collection.
			return this.SubscriptionId.GetHashCode();
		}

		#endregion

		#region IDisposable

		/// <summary>
		/// Releases all resources used by this class instance.
		/// </summary>
		public void Dispose()
		{
			// The flag is set before taking the lock so background work and CancelSubscription can
			// see cancellation at once, even while another thread holds the lock.
			_canceled = true;
			// Locking on this serializes disposal with CancelSubscription, which takes the same
			// lock before starting the cancel task.
			lock (this)
			{
				this.Dispose(true);
			}
			// The finalizer is suppressed only after Dispose(true) returns, so an exception during
			// disposal leaves finalization in place.
			GC.SuppressFinalize(this);
		}

		#endregion

		#region Public methods

		/// <summary>
		/// Adds the specified items to this instance.
		/// </summary>
		/// <param name="opcItemSubscriptionArgumentsArray">The OPC item subscription arguments array.</param>
		public void AddItems([NotNull, InstantHandle] IEnumerable<NetApiDaItemSubscriptionArguments> opcItemSubscriptionArgumentsArray)
		{
			ContractUtils.RequiresNotNull(opcItemSubscriptionArgumentsArray, "opcItemSubscriptionArgumentsArray");
		}

		/// <summary>
		/// Cancels this instance.
		/// </summary>
		public void CancelSubscription()
		{
			// Safety valve: Do nothing if already disposed.
			if (_disposed) return;

			// The second check is needed because the object may have been disposed between the
			// first check and acquiring the lock. The first check only avoids taking the lock when
			// disposal has clearly finished.
			lock (this)
			{
				// Safety valve: Do nothing if already disposed.
				if (_disposed) return;

				// Setting the flag inside the lock keeps it ordered with Dispose, which also takes
				// this lock.
				_canceled = true;
				this.StartCancelTask();
			}
		}

		/// <summary>
		/// Removes the items defined by the given <paramref name="handles"/>
		/// from this instance.
		/// </summary>
		/// <param name="handles">The client handles.</param>
		[SuppressMessage("Microsoft.Naming", "CA2204:Literals should be spelled correctly", MessageId = "RemoveItems")]
		public void RemoveItems([NotNull] int[] handles)
		{
			ContractUtils.RequiresNotNull(handles, "handles");
		}

		/// <summary>
		/// Modifies the items specified in <paramref name="argumentsArray"/>.
		/// </summary>
		/// <param name="argumentsArray">The arguments.</param>
		[SuppressMessage("Microsoft.Naming", "CA2204:Literals should be spelled correctly", MessageId = "ModifyItems")]
		public void ModifyItems([NotNull] DAHandleGroupArguments[] argumentsArray)
		{
			ContractUtils.RequiresNotNull(argumentsArray, "argumentsArray");
		}
		#endregion

		#region Private methods

		[SuppressMessage("Microsoft.Naming", "CA2204:Literals should be spelled correctly", MessageId = "ModifyItems")]
		private void ModifyItems0([NotNull, InstantHandle] IEnumerable<DAHandleGroupArguments> argumentsArray)
		{
			ContractUtils.RequiresNotNull(argumentsArray, "argumentsArray");
		}

		/// <summary>
		/// Releases all resources used by this class instance.
		/// </summary>
		/// <param name="disposing">if set to <c>true</c> this instance is disposing.</param>
		protected virtual void Dispose(bool disposing)
		{
			// Only the first caller gets past this exchange, so a second Dispose, even one racing
			// the first, returns at once. Any later call returns here even if the first has not
			// yet reached the end and set _disposed.
			if (Interlocked.Exchange(ref _disposeEntered, 1) != 0)
				return;

			// Safety valve: Do nothing if already disposed.
			if (_disposed) return;

			// Managed resources are released only when called from Dispose(); the finalizer path
			// only marks the instance disposed.
			if (disposing)
			{
				// Cancel subscription and stop background thread
				this.StartCanceling();
				// Cancelling starts only after StartCanceling has cleared queued tasks and stopped
				// the timer, so nothing new is scheduled while the subscription is torn down. Here
				// the cancel task runs on the calling thread with a null state; CancelSubscription
				// queues it on the thread pool with true instead.
				this.CancelSubscriptionTask(null);

				// Cancel the timer.
				_timer.Dispose();

				// Release the server
				lock (_serverLock)
				{
					// The server is disposed and cleared under _serverLock, so code taking that
					// lock sees either a live server or null, never a disposed one.
					if (_server != null)
					{
						_server.Dispose();
						_server = null;
					}
				}
			}

			// Remember the fact that we are disposed.
			_disposed = true;
		}

		/// <summary>
		/// The flag controls where a task is placed among tasks with an equal key: before them when
		/// true, after them by default.
		/// </summary>
		private void AddTask([NotNull] Action task, int delay, bool ifSameKeyInsertBefore = false)
		{
			ContractUtils.RequiresNotNull(task, "task");
		}

		/// <summary>
		/// Stops all scheduled work without disposing the timer, so it can also be used on the
		/// cancel path, where the timer is still needed until Dispose.
		/// </summary>
		private void StartCanceling()
		{
			_canceled = true;

			// Lock order is _tasks first, then _timerLock; any code that takes both must keep this
			// order or it can deadlock with this method.
			lock (_tasks)
			{
				// Queued tasks are dropped rather than run, so work pending at cancellation never
				// executes.
				_tasks.Clear();

				// Infinite due time and period stop further callbacks; a callback already running
				// may still finish.
				lock (_timerLock)
					// Change timer
					_timer.Change(Timeout.Infinite, Timeout.Infinite);
			}
		}

		/// <summary>
		/// Unlike Dispose, this returns before the cancel task has run, because the task is queued
		/// on the thread pool.
		/// </summary>
		private void StartCancelTask()
		{
			this.StartCanceling();
			ThreadPool.QueueUserWorkItem(this.CancelSubscriptionTask, true);
		}

		[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
		private bool DestroySubscription([NotNull] NetApiOpcDaSubscription subscription)
		{
			ContractUtils.RequiresNotNull(subscription, "subscription");

			return default(bool);
		}

		private void AddItems([NotNull] IList<NetApiDaItemSubscriptionArguments> itemsToAdd)
		{
			ContractUtils.RequiresNotNull(itemsToAdd, "itemsToAdd");
		}

		// ReSharper disable once TooManyDeclarations
		[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
		private void AddItemsToNewSubscription(
			[NotNull] NetApiSubscriptionGlobalParameters subscriptionParameters, [NotNull] IList<NetApiDaItemSubscriptionArguments> itemsToAdd,
			[NotNull] NetApiCacheEventArgs cacheEventsArgs)
		{
			ContractUtils.RequiresNotNull(subscriptionParameters, "subscriptionParameters");
			ContractUtils.RequiresNotNull(itemsToAdd, "itemsToAdd");
			ContractUtils.RequiresNotNull(cacheEventsArgs, "cacheEventsArgs");
		}

		/// <summary>
		/// Handles are enumerated once, at the moment of the call.
		/// </summary>
		private void RemoveItemsL1([NotNull, InstantHandle] IEnumerable<int> handles)
		{
			ContractUtils.RequiresNotNull(handles, "handles");
		}

		[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
		private void RemoveItems([NotNull] IList<NetApiDaItemSubscriptionArguments> itemsToRemove)
		{
			ContractUtils.RequiresNotNull(itemsToRemove, "itemsToRemove");
		}

		[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
		private void RemoveItemsFromOneSubscription(
			[NotNull] NetApiOpcDaSubscription subscription, [NotNull] IList<NetApiDaItemSubscriptionArguments> itemsToRemove,
			bool freeHandleForSucceded, [NotNull] NetApiCacheEventArgs cacheEventsArgs)
		{
			ContractUtils.RequiresNotNull(subscription, "subscription");
			ContractUtils.RequiresNotNull(itemsToRemove, "itemsToRemove");
			ContractUtils.RequiresNotNull(cacheEventsArgs, "cacheEventsArgs");
		}

		[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
		[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		private void ModifyItems([NotNull] IList<NetApiDaItemSubscriptionArguments> itemsToModify)
		{
			ContractUtils.RequiresNotNull(itemsToModify, "itemsToModify");
		}

		[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
		private void ModifyItemsForOneSubscription(
			[NotNull] NetApiOpcDaSubscription subscription, [NotNull] IList<NetApiDaItemSubscriptionArguments> itemsToModify,
			[NotNull] NetApiCacheEventArgs cacheEventsArgs)
		{
			ContractUtils.RequiresNotNull(subscription, "subscription");
			ContractUtils.RequiresNotNull(itemsToModify, "itemsToModify");
			ContractUtils.RequiresNotNull(cacheEventsArgs, "cacheEventsArgs");
		}

		private bool ModifyItemsForOneSubscription(
			[NotNull] NetApiOpcDaSubscription subscription, [NotNull] NetApiSubscriptionGlobalParameters parameters,
			[NotNull] NetApiCacheEventArgs cacheEventsArgs)
		{
			ContractUtils.RequiresNotNull(subscription, "subscription");
			ContractUtils.RequiresNotNull(parameters, "parameters");
			ContractUtils.RequiresNotNull(cacheEventsArgs, "cacheEventsArgs");

			return default(bool);
		}

		/// <summary>
		/// TResult must be both an item identifier and a result, so each result can be matched to
		/// an item and checked for success.
		/// </summary>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		private void ParseResult<TResult>(
			[CanBeNull] IEnumerable<TResult> results, [CanBeNull] Exception exception,
			[NotNull, InstantHandle] ICollection<NetApiDaItemSubscriptionArguments> itemsToWork, bool succededRemove, bool unsuccededRemove,
			bool unknownRemove, NetApiItemSubscriptionState succededState, NetApiItemSubscriptionState unsuccededState,
			NetApiItemSubscriptionState unknownState, bool succededSetSubscription, [CanBeNull] NetApiOpcDaSubscription subscription,
			bool unsuccededRaiseMessage, bool saveItem, [CanBeNull] NetApiCacheEventArgs cacheEventArgs)
				where TResult : Opc.ItemIdentifier, Opc.IResult
		{
			ContractUtils.RequiresNotNull(itemsToWork, "itemsToWork");
		}

		private void RemoveItemsAndFreeHandles([NotNull, InstantHandle] IEnumerable<NetApiDaItemSubscriptionArguments> items)
		{
			ContractUtils.RequiresNotNull(items, "items");
		}

		private void RemoveItemAndFreeHandles([NotNull] NetApiDaItemSubscriptionArguments item)
		{
			ContractUtils.RequiresNotNull(item, "item");
		}

		[NotNull]
		private NetApiOpcDaServerLink GetServer([CanBeNull] out Exception exception)
		{
			ContractUtils.EnsuresNotNullResult<NetApiOpcDaServerLink>();
			// An out parameter must be assigned on every path; null means no error was recorded.
			exception = null;
			return default(NetApiOpcDaServerLink);
		}

		private void EventItems([NotNull, InstantHandle] IList<NetApiDaItemSubscriptionArguments> itemsToEvent, [CanBeNull] Exception commonException)
		{
			ContractUtils.RequiresNotNull(itemsToEvent, "itemsToEvent");
		}

		private void RaiseMessage([NotNull] NetApiDaItemSubscriptionArguments opcItem, [CanBeNull] Exception exception, bool itemNotReturned, [CanBeNull] NetApiCacheEventArgs cacheEventArgs)
		{
			ContractUtils.RequiresNotNull(opcItem, "opcItem");
		}

		private void RaiseMessage([NotNull] NetApiDaItemSubscriptionArguments opcItem, [NotNull] Exception exception, [CanBeNull] NetApiCacheEventArgs cacheEventArgs)
		{
			ContractUtils.RequiresNotNull(opcItem, "opcItem");
			ContractUtils.RequiresNotNull(exception, "exception");
		}

		private void RaiseMessage(
			[NotNull] NetApiDaItemSubscriptionArguments opcItem, [NotNull] OperationResult operationResult,
			bool onlyIfIsNotSucceded, [CanBeNull] NetApiCacheEventArgs cacheEventArgs)
		{
			ContractUtils.RequiresNotNull(opcItem, "opcItem");
			ContractUtils.RequiresNotNull(operationResult, "operationResult");
		}

		private void RaiseMessage([NotNull] NetApiDaItemSubscriptionArguments opcItem, [NotNull] ItemValueResult itemValueResult,
			[CanBeNull] NetApiCacheEventArgs cacheEventArgs)
		{
			ContractUtils.RequiresNotNull(opcItem, "opcItem");
			ContractUtils.RequiresNotNull(itemValueResult, "itemValueResult");
		}

		[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
		private void RaiseMessage([NotNull] NetApiDaItemSubscriptionArguments opcItem, [NotNull] EasyDAItemChangedEventArgs e, [CanBeNull] NetApiCacheEventArgs cacheEventArgs)
		{
			ContractUtils.RequiresNotNull(opcItem, "opcItem");
			ContractUtils.RequiresNotNull(e, "e");
		}

		public void RaiseMessages([NotNull] NetApiCacheEventArgs cacheEventArgs)
		{
			ContractUtils.RequiresNotNull(cacheEventArgs, "cacheEventArgs");
		}

		[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
		private void OnItemChanged([NotNull] object sender, [NotNull] EasyDAItemChangedEventArgs easyDAItemChangedEventArgs)
		{
			ContractUtils.RequiresNotNull(sender, "sender");
			ContractUtils.RequiresNotNull(easyDAItemChangedEventArgs, "easyDAItemChangedEventArgs");
		}

		private void OnServerStatusChanged([NotNull] object sender, [NotNull] NetApiOpcDaServerStatusEventArgs e)
		{
			ContractUtils.RequiresNotNull(sender, "sender");
			ContractUtils.RequiresNotNull(e, "e");
		}
		#endregion

		#region ObjectInvariant
		/// <summary>
		/// Every field listed here must be non-null once the constructor returns and for the whole
		/// life of the instance, including after disposal.
		/// </summary>
		[ContractInvariantMethod, UsedImplicitly]
		private void ObjectInvariant()
		{
			Contract.Invariant(_serverDescriptor != null);
			Contract.Invariant(_timer != null);
			Contract.Invariant(_timerLock != null);
			Contract.Invariant(_subscribedItemsByHandles != null);
			Contract.Invariant(_subscribedItemsBySubscription != null);
			Contract.Invariant(_privateActionLock != null);
			Contract.Invariant(_subscriptionLock != null);
			Contract.Invariant(_subscriptionHandleManager != null);
			Contract.Invariant(_opcServerCache != null);
			Contract.Invariant(_serverLock != null);
			Contract.Invariant(_tasks != null);
			Contract.Invariant(_subscriptionCanceled != null);
			Contract.Invariant(_netApiEasyDAClient != null);
		}
		#endregion

		#region Fields
		/// <summary>
		/// Gets the server descriptor.
		/// </summary>
		/// <value>The server descriptor.</value>
		[NotNull]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly ServerDescriptor _serverDescriptor;

		[CanBeNull]
		private NetApiOpcDaServerLink _server;
		[NotNull]
		private readonly object _serverLock = new object();
		private OpcTechnologies _lastTechnology;

		[NotNull]
		private readonly object _privateActionLock = new object();

		[NotNull]
		private readonly NetApiEasyDAClient _netApiEasyDAClient;
		[NotNull]
		private readonly NetApiOpcServerCache _opcServerCache;

		/// <summary>
		/// One server-side subscription can hold many items, so this maps each subscription to all
		/// of its item arguments.
		/// </summary>
		[NotNull]
		private readonly DictionaryWithMultipleItemsForOneKey<NetApiOpcDaSubscription, NetApiDaItemSubscriptionArguments>
			_subscribedItemsBySubscription = new DictionaryWithMultipleItemsForOneKey<NetApiOpcDaSubscription, NetApiDaItemSubscriptionArguments>();
		[NotNull]
		private readonly object _subscriptionLock = new object();
		/// <summary>
		/// Maps each client handle to its item arguments.
		/// </summary>
		[NotNull]
		private readonly Dictionary<int, NetApiDaItemSubscriptionArguments> _subscribedItemsByHandles =
			new Dictionary<int, NetApiDaItemSubscriptionArguments>();

		/// <summary>
		/// Volatile because these flags are read without a lock, as in the quick check at the top
		/// of CancelSubscription.
		/// </summary>
		private volatile bool _canceled;
		/// <summary>
		/// An int rather than a bool, because Interlocked.Exchange needs an int; 0 means disposal
		/// not yet entered, 1 means entered.
		/// </summary>
		private int _disposeEntered;
		private volatile bool _disposed;

		/// <summary>
		/// Tasks are kept sorted by their tick count, and equal keys are allowed, so several tasks
		/// may be due at the same tick.
		/// </summary>
		[NotNull]
		private readonly SortedListWithSameKey<TickCountWithPeriod, Action> _tasks =
			new SortedListWithSameKey<TickCountWithPeriod, Action>();
		[NotNull]
		private readonly Timer _timer;
		[NotNull]
		private readonly object _timerLock = new object();
		[NotNull]
		private readonly NetApiSubscriptionHandleManager _subscriptionHandleManager;
		[NotNull]
		private readonly Action<NetApiSubscription> _subscriptionCanceled;

		#endregion
	}

#pragma warning restore 618
}
