using System;
using JetBrains.Annotations;
using BriviNex.BaseLib.Testing;

namespace BriviNex.EasyOpc.UA.Toolkit
{
    /// <summary>
    /// Monitored item state object.
    /// </summary>
    [CLSCompliant(false)]
    [InheritTesters(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class UAClientMonitoredItemState : BriviNex.BaseLib.Algorithms.LockingRetriableState
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="clientMonitoredItem"></param>
        public UAClientMonitoredItemState([NotNull] UAClientMonitoredItemBase clientMonitoredItem)
        {
            // Rejecting null here keeps ClientMonitoredItem non-null for the object's lifetime,
            // which DetermineRetrialDelay relies on when it dereferences it.
            if (clientMonitoredItem is null)
                throw new ArgumentNullException(nameof(clientMonitoredItem));
            this.ClientMonitoredItem = clientMonitoredItem;
        }

        /// <summary>
        /// Gets the client monitored item object this retriable state is associated with.
        /// </summary>
        [NotNull]
        public UAClientMonitoredItemBase ClientMonitoredItem { get; private set; }

        /// <seealso cref="BriviNex.BaseLib.Algorithms.RetriableState.DetermineRetrialDelay"/>
        protected override int DetermineRetrialDelay(Exception exception)
        {
            if (exception is null)
                throw new ArgumentNullException(nameof(exception));
            // The delay comes from the item's parameters at the moment of each retry, so changing
            // RetrialDelay on the parameters affects the next retrial without recreating this
            // state.
            return this.ClientMonitoredItem.ClientMonitoredItemParameters.RetrialDelay;
        }

        /// <summary>
        /// Occurs when the creation of monitored item fails.
        /// </summary>
        /// <param name="exception"></param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        protected override void Failed(Exception exception)
        {
            // The null check runs before the base class sees the failure, so a null exception
            // never reaches the base retry logic.
            if (exception is null)
                throw new ArgumentNullException(nameof(exception));
            base.Failed(exception);
        }
    }
}
