/*
 * Batches monitored-item changes for one subscription while a lock is held, and applies them
 * immediately when it is not. Each public method checks IsLocked from the Locker base class. When
 * locked, the item is recorded in one of three sets: create, modify or destroy. When unlocked,
 * PerformSdkSubscriptionChanges is called at once, with the item in the slot for its kind; the
 * argument order is destroy, modify, create. OnLastUnlock passes the three collected sets in that
 * same order to TryPerformSdkSubscriptionChanges and then empties them.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;

using JetBrains.Annotations;

using BriviNex.BaseLib.Algorithms;
using BriviNex.BaseLib.Collections.Generic.Extensions;
using BriviNex.BaseLib.Testing;


namespace BriviNex.EasyOpc.UA.Toolkit
{
    #region Public Types

    /// <summary>
    /// Queues per-item changes for the subscription given at construction; the three sets belong to
    /// this instance and are refilled in each locked period.
    /// </summary>
    [CLSCompliant(false), ComVisible(false)]
    [InheritTesters(false)]
    public class UAClientSubscriptionLocker : Locker
    {
        // ----------------------------------------------------------------------------
        #region Private Fields

        [NotNull]
        private readonly HashSet<UAClientMonitoredItem> _clientMonitoredItemsToCreate;
        /// <summary>
        /// Items waiting to be removed; ConnectMonitoredItem takes an item out of here, so a
        /// disconnect followed by a connect inside one lock leaves only a create entry.
        /// </summary>
        [NotNull]
        private readonly HashSet<UAClientMonitoredItem> _clientMonitoredItemsToDestroy;
        /// <summary>
        /// Items to be sent as modifications; being a HashSet, several changes to the same item
        /// during one lock collapse into a single entry.
        /// </summary>
        [NotNull]
        private readonly HashSet<UAClientMonitoredItem> _clientMonitoredItemsToModify;
        /// <summary>
        /// Target of every change, whether sent at once or collected until the last unlock; the
        /// constructor guarantees it is not null.
        /// </summary>
        [NotNull]
        private readonly UAClientSubscriptionBase _clientSubscription;

        #endregion  // Private Fields


        // ----------------------------------------------------------------------------
        #region Construction

        public UAClientSubscriptionLocker([NotNull] UAClientSubscriptionBase clientSubscription)
        {
            if (clientSubscription == null)
                throw new ArgumentNullException(nameof(clientSubscription));

            Contract.EndContractBlock();

            // The sets start empty and are filled only while IsLocked is true.
            _clientMonitoredItemsToCreate = new HashSet<UAClientMonitoredItem>();
            _clientMonitoredItemsToDestroy = new HashSet<UAClientMonitoredItem>();
            _clientMonitoredItemsToModify = new HashSet<UAClientMonitoredItem>();
            _clientSubscription = clientSubscription;
        }

        #endregion  // Construction


        // ----------------------------------------------------------------------------
        #region Public Methods

        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public void AfterMonitoredItemChanged([NotNull] UAClientMonitoredItem clientMonitoredItem)
        {
            if (clientMonitoredItem == null) throw new ArgumentNullException(nameof(clientMonitoredItem));
            Contract.EndContractBlock();

            // There is no need to monitor a MonitoredItem that already failed.
            if (clientMonitoredItem.MonitoredItemException != null)
                return;

            // While locked, the item joins the modify set; otherwise it is sent alone in the
            // middle, modify, argument position.
            if (IsLocked)
            {
                _clientMonitoredItemsToModify.Add(clientMonitoredItem);
            }
            else
            {
                _clientSubscription.PerformSdkSubscriptionChanges(null, new[] { clientMonitoredItem }, null);
            }
        }

        public void ConnectMonitoredItem([NotNull] UAClientMonitoredItem clientMonitoredItem)
        {
            if (clientMonitoredItem == null) throw new ArgumentNullException(nameof(clientMonitoredItem));
            Contract.EndContractBlock();

            if (IsLocked)
            {
                // An item sits in at most one of the destroy and create sets: removing it from
                // destroy and modify first means that Disconnect then Connect in the same lock
                // ends with just a create.
                _clientMonitoredItemsToDestroy.Remove(clientMonitoredItem);
                _clientMonitoredItemsToModify.Remove(clientMonitoredItem);
                _clientMonitoredItemsToCreate.AddNew(clientMonitoredItem);
            }
            else
            {
                // Unlocked, the item goes out alone in the last, create, position.
                _clientSubscription.PerformSdkSubscriptionChanges(null, null, new[] { clientMonitoredItem });
            }
        }

        public void DisconnectMonitoredItem([NotNull] UAClientMonitoredItem clientMonitoredItem)
        {
            if (clientMonitoredItem == null) throw new ArgumentNullException(nameof(clientMonitoredItem));
            Contract.EndContractBlock();

            if (IsLocked)
            {
                // Mirror of ConnectMonitoredItem: Connect then Disconnect inside one lock leaves
                // only a destroy entry for the item.
                _clientMonitoredItemsToCreate.Remove(clientMonitoredItem);
                _clientMonitoredItemsToModify.Remove(clientMonitoredItem);
                _clientMonitoredItemsToDestroy.AddNew(clientMonitoredItem);
            }
            else
            {
                // Unlocked, the item goes out alone in the first, destroy, position.
                _clientSubscription.PerformSdkSubscriptionChanges(new[] { clientMonitoredItem }, null, null);
            }
        }

        #endregion  // Public Methods


        // ----------------------------------------------------------------------------
        #region Protected Methods

        protected override void OnFirstLock()
        {
            // Nothing special for now.
            base.OnFirstLock();
        }

        protected override void OnLastUnlock()
        {
            // Nothing special for now.
            base.OnLastUnlock();

            // The finally block empties all three sets even if the call throws, so the next locked
            // period starts with nothing left over from this one.
            try
            {
                _clientSubscription.TryPerformSdkSubscriptionChanges(_clientMonitoredItemsToDestroy,
                    _clientMonitoredItemsToModify, _clientMonitoredItemsToCreate);
            }
            finally
            {
                _clientMonitoredItemsToDestroy.Clear();
                _clientMonitoredItemsToModify.Clear();
                _clientMonitoredItemsToCreate.Clear();
            }
        }

        #endregion  // Protected Methods
    }

    #endregion  // Public Types
}
