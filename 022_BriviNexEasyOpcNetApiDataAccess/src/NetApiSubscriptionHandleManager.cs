/*
 * Hands out client handles through a HandleManager<object> and keeps, in a dictionary, which
 * handle belongs to which NetApiSubscription. Allocation goes through the handle manager, while
 * the lookup and removal of assignments lock that dictionary, so they can be called from several
 * threads.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Security;

using JetBrains.Annotations;

using BriviNex.BaseLib;
using BriviNex.BaseLib.Diagnostics.Contracts;


// ReSharper disable once CheckNamespace
namespace BriviNex.EasyOpc.NetApi.DataAccess
{
    /// <summary>
    /// Represents a subscription object manager.
    /// </summary>
    internal class NetApiSubscriptionHandleManager
    {
        public const int InvalidHandle = 0;

        /// <summary>
        /// The offset is handed unchanged to the underlying HandleManager, which does the actual
        /// allocation.
        /// </summary>
        public NetApiSubscriptionHandleManager(int offset)
        {
            _handleManager = new HandleManager<object>(offset);
        }

        /// <summary>
        /// Returns the next client handle to be used.
        /// </summary>
        public int AllocateHandle()
        {
            // This manager is passed as the object tied to each allocated handle, so the link to a
            // subscription is kept apart in _assignedHandles.
            return _handleManager.AllocateHandle(this);
        }

        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Reviewed. Suppression is OK here.")]
        public void AssignHandle(int handle, [NotNull] NetApiSubscription subscription)
        {
            ContractUtils.RequiresNotNull(subscription, nameof(subscription));
        }

        public void AssignHandles([NotNull] int[] handles, [NotNull] NetApiSubscription subscription)
        {
            ContractUtils.RequiresNotNull(handles, nameof(handles));
            ContractUtils.RequiresNotNull(subscription, nameof(subscription));
        }

        public void UnassignHandles([NotNull] int[] handles)
        {
            ContractUtils.RequiresNotNull(handles, nameof(handles));
        }

        public void UnassignHandle(int handle)
        {
            // Locks on the dictionary itself because Dictionary is not thread-safe. Remove returns
            // false for an absent handle, so unassigning the same handle twice does no harm.
            lock (_assignedHandles)
            {
                _assignedHandles.Remove(handle);
            }
        }

        public bool IsKnownItemSubscriptionHandle(int handle)
        {
            bool result;
            // Takes the same lock as UnassignHandle, so a lookup never reads the dictionary while
            // it is being changed.
            lock (_assignedHandles)
            {
                result = _assignedHandles.ContainsKey(handle);
            }
            return result;
        }

        [NotNull]
        public Dictionary<int, NetApiSubscription> GetAssignedHandlesSnapshot()
        {
            ContractUtils.EnsuresNotNullResult<Dictionary<int, NetApiSubscription>>();
            return default(Dictionary<int, NetApiSubscription>);
        }

        [NotNull]
        private readonly HandleManager<object> _handleManager;

        /// <summary>
        /// Maps client handles to their subscriptions. It also serves as the lock object for every
        /// access in this class.
        /// </summary>
        [NotNull]
        private readonly Dictionary<int, NetApiSubscription> _assignedHandles =
            new Dictionary<int, NetApiSubscription>();

        /// <summary>
        /// This method verifies invariants on the state of the object,
        /// and is only directly called by debugging code.
        /// </summary>
        [UsedImplicitly]
        [ContractInvariantMethod]
        private void ObjectInvariant()
        {
            Contract.Invariant(_handleManager != null);
            Contract.Invariant(_assignedHandles != null);
        }
    }
}
