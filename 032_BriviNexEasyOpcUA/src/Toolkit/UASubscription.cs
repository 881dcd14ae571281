using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using JetBrains.Annotations;
using BriviNex.BaseLib.Collections.ThreadSafe;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.EasyOpc.UA.Toolkit.Diagnostics;
using BriviNex.EasyOpc.UA.Toolkit.OperationModel;

// ReSharper disable ConditionIsAlwaysTrueOrFalse

namespace BriviNex.EasyOpc.UA.Toolkit
{
    /// <summary>
    ///     Represents a UA subscription.
    /// </summary>
    [ComVisible(false)]
    public class UASubscription
    {
        #region Private ROM Data Members

        /// <summary>
        /// Items are unique within this set; AddMonitoredItem relies on GetOrAdd returning the
        /// existing item to detect a duplicate.
        /// </summary>
        [NotNull]
        private readonly ThreadSafeSet<UAMonitoredItem> _monitoredItems = new ThreadSafeSet<UAMonitoredItem>();

        /// <summary>
        /// Single lock object for this subscription; IsSerialized checks for it, so derived classes
        /// must use Serialize rather than locking on this.
        /// </summary>
        [NotNull]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly object _serialize = new object();

        #endregion

        #region Private Data Members

        /// <summary>
        /// Null while the subscription belongs to no session.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [CanBeNull]
        private UASession _sessionValue;

        #endregion

        #region Constructors

        /// <summary>
        ///     Creates an instance of the <see cref="UASubscription" /> class.
        /// </summary>
        /// <remarks>
        ///     Unless you want to provide derived class, rather use the factory method
        ///     <see cref="UASessionBase.CreateSubscription" />.
        /// </remarks>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UASubscription([NotNull] UASubscriptionParameters subscriptionParameters)
        {
            ContractUtils.RequiresNotNull(subscriptionParameters, nameof(subscriptionParameters));
            SubscriptionParameters = subscriptionParameters;
        }

        #endregion

        #region (Public) Properties

        /// <summary>
        ///     Gets or sets the session to which this subscription belongs.
        /// </summary>
        [CanBeNull]
        public UASession Session
        {
            get { return _sessionValue; }
            internal set
            {
                // The old value is kept so OnSessionChange receives it after the new value is
                // already stored.
                UASession oldValue = _sessionValue;
                _sessionValue = value;
                // Assigning the same instance again, or null over null, does not raise
                // OnSessionChange.
                if (!ReferenceEquals(_sessionValue, oldValue))
                    OnSessionChange(oldValue);
            }
        }

        /// <summary>
        /// Gets the subscription parameters.
        /// </summary>
        [NotNull]
        public UASubscriptionParameters SubscriptionParameters { get; internal set; }

        #endregion

        #region (Public) Methods

        /// <summary>
        ///     Adds a monitored item instance to the subscription.
        /// </summary>
        /// <param name="monitoredItem">
        ///     The monitored item to add to the subscription.
        /// </param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public void AddMonitoredItem([NotNull] UAMonitoredItem monitoredItem)
        {
            ContractUtils.RequiresNotNull(monitoredItem, nameof(monitoredItem));

            UAMonitoredItem interlockedExistingMonitoredItem;
            // GetOrAdd, the back-reference and the hook run under one lock, so
            // AfterMonitoredItemAdded sees IsSerialized() true as its precondition requires.
            lock (Serialize)
            {
                interlockedExistingMonitoredItem = _monitoredItems.GetOrAdd(monitoredItem);
                // Reference equality means this exact instance was inserted; any other result is
                // an item already in the set that compares equal to it.
                if (ReferenceEquals(interlockedExistingMonitoredItem, monitoredItem))
                {
                    // The item was actually added
                    monitoredItem.Subscription = this;
                    AfterMonitoredItemAdded(monitoredItem);
                }
            }
            // The exception is thrown outside the lock so the lock is released first; the set and
            // the existing item are left unchanged.
            if (!ReferenceEquals(interlockedExistingMonitoredItem, monitoredItem))
                throw new MonitoredItemIdAlreadyExistsException(this, interlockedExistingMonitoredItem);
        }


        /// <summary>
        ///     Attempts to find a monitored item using a predicate.
        /// </summary>
        /// <returns>
        ///     A monitored item if found, otherwise <c>null</c>.
        /// </returns>
        [CanBeNull]
        public UAMonitoredItem FindMonitoredItem([NotNull] Func<UAMonitoredItem, bool> predicate)
        {
            ContractUtils.RequiresNotNull(predicate, nameof(predicate));

            // SingleOrDefaultExceptAtLeastTwo is applied to the set's LockedEnumerable with null
            // entries filtered out first. If nothing matches, null is returned.
            return _monitoredItems.LockedEnumerable.Where(item => !ReferenceEquals(item, null)).SingleOrDefaultExceptAtLeastTwo(predicate);
        }

        /// <summary>
        ///     Removes a monitored item instance from the subscription.
        /// </summary>
        /// <param name="monitoredItem">
        ///     The monitored item to remove.
        /// </param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public void RemoveMonitoredItem([NotNull] UAMonitoredItem monitoredItem)
        {
            ContractUtils.RequiresNotNull(monitoredItem, nameof(monitoredItem));

            // Remove and the hook run under one lock (Serialize), so BeforeMonitoredItemRemoved
            // sees IsSerialized() true as its precondition requires.
            lock (Serialize)
            {
                if (!_monitoredItems.Remove(monitoredItem))
                    throw new MonitoredItemIdNoLongerExistsException(this);

                // This hook runs after the item has left the set but while its Subscription still
                // points here.
                BeforeMonitoredItemRemoved(monitoredItem);
                monitoredItem.Subscription = null;
            }
        }

        /// <summary>
        ///     Called after a monitored item has been added in this subscription.
        /// </summary>
        /// <param name="monitoredItem">
        ///     The monitored item that was just added.
        /// </param>
        protected virtual void AfterMonitoredItemAdded([NotNull] UAMonitoredItem monitoredItem)
        {
            ContractUtils.RequiresNotNull(monitoredItem, nameof(monitoredItem));
            // Callers must hold Serialize; AddMonitoredItem calls this from inside its lock.
            Contract.Requires<InvalidOperationException>(IsSerialized());
        }

        /// <summary>
        ///     Called after a monitored item was changed (in content).
        /// </summary>
        /// <param name="monitoredItem">
        ///     The monitored item that was just changed.
        /// </param>
        protected virtual void AfterMonitoredItemChanged([NotNull] UAMonitoredItem monitoredItem)
        {
            ContractUtils.RequiresNotNull(monitoredItem, nameof(monitoredItem));
        }

        /// <summary>
        ///     Called before a monitored item is removed from this subscription.
        /// </summary>
        /// <param name="monitoredItem">
        ///     The monitored item that is just about to be removed.
        /// </param>
        protected virtual void BeforeMonitoredItemRemoved([NotNull] UAMonitoredItem monitoredItem)
        {
            ContractUtils.RequiresNotNull(monitoredItem, nameof(monitoredItem));
            // Callers must hold Serialize; when it is checked, a call without the lock fails with
            // InvalidOperationException.
            Contract.Requires<InvalidOperationException>(IsSerialized());
        }

        /// <summary>
        ///     Called after the value of the <see cref="Session" /> property has changed.
        /// </summary>
        /// <param name="oldValue">
        ///     The previous value of the property.
        /// </param>
        protected virtual void OnSessionChange([CanBeNull] UASession oldValue)
        {
        }

        /// <summary>
        ///     For internal use.
        /// </summary>
        [NotNull]
        protected internal object Serialize
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<object>();

                // Always the same instance, so every lock on it refers to one monitor.
                return _serialize;
            }
        }

        /// <summary>
        ///     Returns <c>true</c> if the calling thread has entered the serialized section.
        /// </summary>
        [JetBrains.Annotations.Pure]
        [System.Diagnostics.Contracts.Pure]
        protected internal bool IsSerialized()
        {
            // ReSharper disable ArgumentsStyleLiteral
            return Monitor.IsEntered(Serialize);
            // ReSharper restore ArgumentsStyleLiteral
        }

        /// <summary>
        ///     For internal use.
        /// </summary>
        internal virtual void MonitoredItemMonitoredItemDescriptorChanged([NotNull] UAMonitoredItem monitoredItem, [CanBeNull] UAMonitoringEntry oldValue)
        {
            ContractUtils.RequiresNotNull(monitoredItem, nameof(monitoredItem));
        }

        #endregion

        [UsedImplicitly]
        [ContractInvariantMethod]
        private void ObjectInvariant()
        {
            Contract.Invariant(!ReferenceEquals(_monitoredItems, null));
            Contract.Invariant(!ReferenceEquals(_serialize, null));
            Contract.Invariant(!ReferenceEquals(SubscriptionParameters, null));
        }
    }
}
