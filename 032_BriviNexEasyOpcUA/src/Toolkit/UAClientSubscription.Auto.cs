using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using System.Security;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;

namespace BriviNex.EasyOpc.UA.Toolkit
{
    /// <summary>
    /// UA Subscription, using the client engine.
    /// </summary>
    [CLSCompliant(false)]
    [SecuritySafeCritical]
    [ComVisible(false)]
    public class UAClientSubscription : UAClientSubscriptionBase
    {
        /// <summary>
        /// True if the last output succeeded.
        /// </summary>
        private bool _lastOutputSucceeded;

        /// <summary>
        /// Constructor.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UAClientSubscription([NotNull] UASubscriptionParameters subscriptionParameters)
            : base(subscriptionParameters)
        {
            // Validate arguments
            ContractUtils.RequiresNotNull(subscriptionParameters, nameof(subscriptionParameters));
        }

        /// <summary>
        /// Called after a <see cref="UAMonitoredItem"/> instance has been added to the collection.
        /// </summary>
        [SecuritySafeCritical]
        protected override void AfterMonitoredItemAdded([NotNull] UAMonitoredItem monitoredItem)
        {
            // The base bookkeeping runs first, so the item is already in the collection when it
            // gets connected.
            base.AfterMonitoredItemAdded(monitoredItem);

            // ConnectMonitoredItem requires a session. Items added while there is no session are
            // left unconnected.
            if (Session != null)
            {
                // Connecting here keeps the server-side items in step with the collection while a
                // session exists.
                ConnectMonitoredItem(monitoredItem);
            }
        }

        /// <summary>
        /// Called before a <see cref="UAMonitoredItem"/> instance has been removed from the collection.
        /// </summary>
        [SecuritySafeCritical]
        protected override void BeforeMonitoredItemRemoved([NotNull] UAMonitoredItem monitoredItem)
        {
            // Disconnecting happens before the base removal, while the item is still in the
            // collection. DisconnectMonitoredItem requires a session, so items removed while
            // there is no session are not disconnected.
            if (Session != null)
                DisconnectMonitoredItem(monitoredItem);

            // The base removal runs last, reversing the order used when an item is added.
            base.BeforeMonitoredItemRemoved(monitoredItem);
        }

        /// <summary>
        /// Precondition: Session must be non-null, otherwise InvalidOperationException is thrown.
        /// </summary>
        internal void ConnectMonitoredItem([NotNull] UAMonitoredItem monitoredItem)
        {
            // Validate arguments
            ContractUtils.RequiresNotNull(monitoredItem, nameof(monitoredItem));

            // Validate preconditions
            Contract.Requires<InvalidOperationException>(Session != null);
        }

        /// <summary>
        /// Precondition: Session must be non-null, the same as for connecting.
        /// </summary>
        internal void DisconnectMonitoredItem([NotNull] UAMonitoredItem monitoredItem)
        {
            // Validate arguments
            ContractUtils.RequiresNotNull(monitoredItem, nameof(monitoredItem));

            // Validate preconditions
            Contract.Requires<InvalidOperationException>(Session != null);
        }

        /// <summary>
        /// Handles notification on a monitored item.
        /// </summary>
        [CLSCompliant(false)]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId="3")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
        protected internal virtual void OnMonitoredItemNotification([NotNull] UAClientMonitoredItem clientMonitoredItem, [CanBeNull] Exception exception, [CanBeNull] UAAttributeData attributeData, [CanBeNull] List<Exception> warnings)
        {
            // Validate arguments
            ContractUtils.RequiresNotNull(clientMonitoredItem, nameof(clientMonitoredItem));
            // Either an exception is supplied, or both the attribute data and the warnings list
            // are supplied.
            Contract.Requires<ArgumentException>((exception != null) || ((attributeData != null) && (warnings != null)), "Incorrect combination of argument nullness.", @"
                (exception != null) || ((attributeData != null) && (warnings != null))");
        }

        /// <summary>
        /// Invariant.
        /// </summary>
        [UsedImplicitly]
        [ContractInvariantMethod]
        private void ObjectInvariant()
        {
        }
    }
}
