/*
 * Holds three sets of monitored items for one client subscription: items to destroy, items to
 * modify and items to create. It hands them to that subscription when the outermost lock of the
 * Locker base is released. OnLastUnlock passes the sets to TryPerformSdkSubscriptionChanges in
 * destroy, modify, create order, then empties them whether or not that call throws. The invariant
 * method requires all three sets to be empty whenever the locker is not locked. The three
 * monitored-item methods only check that their argument is not null.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Algorithms;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;

namespace BriviNex.EasyOpc.UA.Toolkit
{
	/// <summary>
	/// Client subscription locker.
	/// </summary>
	[CLSCompliant(false)]
	[InheritTesters(false)]
	[ComVisible(false)]
	public class UAClientSubscriptionLocker : Locker
	{
		/// <summary>
		/// Constructs the object.
		/// </summary>
		/// <param name="clientSubscription">Client subscription.</param>
		public UAClientSubscriptionLocker([NotNull] UAClientSubscriptionBase clientSubscription)
		{
			// A null subscription is rejected here, because OnLastUnlock dereferences the field
			// without its own check.
			ContractUtils.RequiresNotNull(clientSubscription, "clientSubscription");
			_clientSubscription = clientSubscription;
		}

		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		public void AfterMonitoredItemChanged([NotNull] UAClientMonitoredItem clientMonitoredItem)
		{
			ContractUtils.RequiresNotNull(clientMonitoredItem, "clientMonitoredItem");
		}

		public void ConnectMonitoredItem([NotNull] UAClientMonitoredItem clientMonitoredItem)
		{
			ContractUtils.RequiresNotNull(clientMonitoredItem, "clientMonitoredItem");
		}

		public void DisconnectMonitoredItem([NotNull] UAClientMonitoredItem clientMonitoredItem)
		{
			ContractUtils.RequiresNotNull(clientMonitoredItem, "clientMonitoredItem");
		}

		/// <summary>
		/// Called when last lock is unlocked.
		/// </summary>
		protected override void OnLastUnlock()
		{
			// Base processing for the last unlock runs first, and only then are the pending sets
			// flushed to the subscription.
			base.OnLastUnlock();

			try
			{
				_clientSubscription.TryPerformSdkSubscriptionChanges(_clientMonitoredItemsToDestroy, _clientMonitoredItemsToModify,
					_clientMonitoredItemsToCreate);
			}
			finally
			{
				// Clearing inside finally keeps the sets empty after the last unlock even when the
				// SDK call throws, which the unlocked-state invariants require.
				_clientMonitoredItemsToDestroy.Clear();
				_clientMonitoredItemsToModify.Clear();
				_clientMonitoredItemsToCreate.Clear();
			}
		}

		[ContractInvariantMethod]
		[UsedImplicitly]
		private void ObjectInvariant()
		{
			Contract.Invariant(_clientMonitoredItemsToCreate != null);
			Contract.Invariant(_clientMonitoredItemsToDestroy != null);
			Contract.Invariant(_clientMonitoredItemsToModify != null);
			Contract.Invariant(_clientSubscription != null);
			// While unlocked, each pending set must be empty, so entries can exist only between
			// taking a lock and its last unlock.
			Contract.Invariant(IsLocked || (_clientMonitoredItemsToCreate.Count == 0));
			Contract.Invariant(IsLocked || (_clientMonitoredItemsToDestroy.Count == 0));
			Contract.Invariant(IsLocked || (_clientMonitoredItemsToModify.Count == 0));
		}

		[NotNull]
		private readonly UAClientSubscriptionBase _clientSubscription;
		[NotNull]
		private readonly HashSet<UAClientMonitoredItem> _clientMonitoredItemsToCreate = new HashSet<UAClientMonitoredItem>();
		[NotNull]
		private readonly HashSet<UAClientMonitoredItem> _clientMonitoredItemsToDestroy = new HashSet<UAClientMonitoredItem>();
		[NotNull]
		private readonly HashSet<UAClientMonitoredItem> _clientMonitoredItemsToModify = new HashSet<UAClientMonitoredItem>();
	}
}
