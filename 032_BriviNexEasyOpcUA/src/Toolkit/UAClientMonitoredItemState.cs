/*
 * Holds the retry state for one client monitored item. The lock and retry handling come from
 * LockingRetriableState, while the wait between retrials is taken from that item's own parameters.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Algorithms;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;

namespace BriviNex.EasyOpc.UA.Toolkit
{
    #region Auxiliary types

    [CLSCompliant(false)]
    [ComVisible(false)]
    [InheritTesters(false)]
    public class UAClientMonitoredItemState : LockingRetriableState
    {
        [ContractInvariantMethod, UsedImplicitly]
        private void ObjectInvariant()
        {
            Contract.Invariant(ClientMonitoredItem != null);
        }

        public UAClientMonitoredItemState([NotNull] UAClientMonitoredItemBase clientMonitoredItem)
        {
            // A null item is rejected before assignment, so the invariant on ClientMonitoredItem
            // holds from construction on, and only this constructor assigns it.
            ContractUtils.RequiresNotNull(clientMonitoredItem, "clientMonitoredItem");
            ClientMonitoredItem = clientMonitoredItem;
        }

        [NotNull]
        public UAClientMonitoredItemBase ClientMonitoredItem { get; private set; }

        protected override int DetermineRetrialDelay(System.Exception exception)
        {
            // The exception is ignored, so every failure waits the same RetrialDelay, read from
            // the item's parameters on each call.
            return ClientMonitoredItem.ClientMonitoredItemParameters.RetrialDelay;
        }

        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        protected override void Failed(System.Exception exception)
        {
            // Adds no handling of its own; the failure passes to the base state unchanged.
            base.Failed(exception);
        }

    }

    #endregion
}
