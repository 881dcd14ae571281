/*
 * Keeps the set of monitored items for a subscription, along with the session it is attached to.
 * Adding and removing items run under one private lock object. The same lock guards each item's
 * back-reference to its subscription, so through these methods an item belongs to at most one
 * subscription. Derived classes react through virtual hooks: one after an item joins, one before
 * it leaves, one when its descriptor changes, and one when Session changes. Readers work on copies
 * of the thread-safe set and take no lock.
 */
using System;
using System.Diagnostics.Contracts;
using System.Linq;
using System.Threading;
using JetBrains.Annotations;
using BriviNex.BaseLib.Collections.Generic.Extensions;

namespace BriviNex.EasyOpc.UA.Toolkit
{
    // ------------------------------------------------------------------------
    // Class: UASubscription
    // ------------------------------------------------------------------------

    [System.Runtime.InteropServices.ComVisible(false)]
    public class UASubscription
    {
        // -- Constructor --

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage",
            "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UASubscription([NotNull] UASubscriptionParameters subscriptionParameters)
        {
            Contract.Requires<ArgumentNullException>(subscriptionParameters != null, "subscriptionParameters");

            // A thread-safe set lets FindMonitoredItem and MonitoredItemSet copy it without taking
            // the Serialize lock.
            _monitoredItems = new BaseLib.Collections.ThreadSafe.ThreadSafeSet<UAMonitoredItem>();
            _serialize = new object();

            this.SubscriptionParameters = subscriptionParameters;
        }


        // -- Properties --

        // -> Session

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [CanBeNull]
        private UASession _sessionValue;

        [CanBeNull]
        public UASession Session
        {
            get { return _sessionValue; }
            internal set
            {
                // The hook runs only when the new value differs from the old one, so assigning the
                // same session again, or null over null, does nothing. The new value is already
                // stored when the hook reads Session.
                var oldValue = _sessionValue;
                _sessionValue = value;
                if (_sessionValue != oldValue)
                    OnSessionChange(oldValue);
            }
        }


        // -> SubscriptionParameters

        [NotNull]
        public UASubscriptionParameters SubscriptionParameters { get; internal set; }


        // -- Overridable methods --

        // -> OnSessionChange

        protected virtual void OnSessionChange([CanBeNull] UASession oldValue)
        {
        }


        // -- Methods --

        // -> AddMonitoredItem

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public void AddMonitoredItem([NotNull] UAMonitoredItem monitoredItem)
        {
            Contract.Requires<ArgumentNullException>(monitoredItem != null, "monitoredItem");

            lock (this.Serialize)
            {
                // Any item that already has an owner is rejected, including one already in this
                // subscription, so adding it twice throws before the set is touched.
                if (monitoredItem.Subscription != null)
                    throw new ArgumentException(Resource1.UASubscription_AddMonitoredItem_MonitoredItemInSubscription,
                        "monitoredItem");
                _monitoredItems.AddNew(monitoredItem);
                // The back-reference is set before the hook runs. If the hook throws, the item
                // stays added and attached, and the exception still propagates.
                monitoredItem.Subscription = this;
                this.AfterMonitoredItemAdded(monitoredItem);
            }
        }


        // -- Monitored items collection --

        // -> _monitoredItems

        [NotNull]
        private readonly BaseLib.Collections.ThreadSafe.ThreadSafeSet<UAMonitoredItem> _monitoredItems;


        // -> FindMonitoredItem

        [CanBeNull]
        public UAMonitoredItem FindMonitoredItem([NotNull] Func<UAMonitoredItem, bool> predicate)
        {
            Contract.Requires<ArgumentNullException>(predicate != null, "predicate");

            // ToArray takes a snapshot first, so the predicate runs on a copy without the lock.
            // The result is null when the set is empty or nothing matches.
            return _monitoredItems.ToArray().FirstOrDefault(predicate);
        }


        // -> RemoveMonitoredItem

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public void RemoveMonitoredItem([NotNull] UAMonitoredItem monitoredItem)
        {
            Contract.Requires<ArgumentNullException>(monitoredItem != null, "monitoredItem");

            lock (this.Serialize)
            {
                // Ownership is checked through the item's back-reference rather than by looking in
                // the set.
                if (monitoredItem.Subscription != this)
                    throw new ArgumentException(
                        Resource1.UASubscription_RemoveMonitoredItem_MonitoredItemNotInSubscription, "monitoredItem");
                // The finally block removes and detaches the item even when the hook throws, so a
                // failing hook can't leave it half-removed. The hook's exception still propagates
                // after that.
                try
                {
                    this.BeforeMonitoredItemRemoved(monitoredItem);
                }
                finally
                {
                    _monitoredItems.RemoveExisting(monitoredItem);
                    monitoredItem.Subscription = null;
                }
            }
        }


        // -> MonitoredItemSet

        [NotNull]
        protected System.Collections.ObjectModel.ReadOnlyCollection<UAMonitoredItem> MonitoredItemSet
        {
            get
            {
                // Each read builds a new copy, so later adds or removes don't change a collection
                // already returned.
                var array = _monitoredItems.ToList();

                var result = new System.Collections.ObjectModel.ReadOnlyCollection<UAMonitoredItem>(array);

                return result;
            }
        }


        // -> AfterMonitoredItemAdded

        protected virtual void AfterMonitoredItemAdded([NotNull] UAMonitoredItem monitoredItem)
        {
            Contract.Requires<ArgumentNullException>(monitoredItem != null, "monitoredItem");
            // The base hook only checks that the caller holds the Serialize lock, which
            // AddMonitoredItem does.
            Contract.Requires<InvalidOperationException>(this.IsSerialized());
        }


        // -> AfterMonitoredItemChanged

        protected virtual void AfterMonitoredItemChanged([NotNull] UAMonitoredItem monitoredItem)
        {
            // Unlike the add and remove hooks, this one doesn't require the lock, and the
            // descriptor-change path below doesn't take it.
            Contract.Requires<ArgumentNullException>(monitoredItem != null, "monitoredItem");
        }


        // -> BeforeMonitoredItemRemoved

        protected virtual void BeforeMonitoredItemRemoved([NotNull] UAMonitoredItem monitoredItem)
        {
            Contract.Requires<ArgumentNullException>(monitoredItem != null, "monitoredItem");
            // RemoveMonitoredItem calls this inside its lock, before the item is taken out of the
            // set.
            Contract.Requires<InvalidOperationException>(this.IsSerialized());
        }


        // -- Serialization --

        // -> Serialize


        [NotNull]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly object _serialize;

        [NotNull]
        protected internal object Serialize
        {
            get { return _serialize; }
        }


        // -> IsSerialized

        [System.Diagnostics.Contracts.Pure]
        [JetBrains.Annotations.Pure]
        protected internal bool IsSerialized()
        {
            // Monitor.IsEntered is true only when the current thread holds the lock, so a lock
            // held by another thread fails the hook checks.
            return Monitor.IsEntered(this.Serialize);
        }


        // -> MonitoredItemMonitoredItemDescriptorChanged

        internal virtual void MonitoredItemMonitoredItemDescriptorChanged(
            [NotNull] UAMonitoredItem monitoredItem, [CanBeNull] UAMonitoringEntry oldValue)
        {
            // The previous monitoring entry is dropped here, so overrides of
            // AfterMonitoredItemChanged only get the item.
            this.AfterMonitoredItemChanged(monitoredItem);
        }
    }
}
