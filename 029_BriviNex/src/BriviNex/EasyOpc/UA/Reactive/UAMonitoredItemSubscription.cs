using System;
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.BaseLib.Contracts;
using BriviNex.EasyOpc.UA.Generic;

namespace BriviNex.EasyOpc.UA.Reactive
{
    /// <summary>
    /// Monitored item subscription.
    /// </summary>
    /// <typeparam name="TValue">Type of the value.</typeparam>
    internal class UAMonitoredItemSubscription<TValue> : IDisposable
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="reactive">An instance of a class derived from <see cref="UAReactive"/>.</param>
        /// <param name="client">A shared client instance.</param>
        /// <param name="observer">An observer.</param>
        /// <param name="handles">Handles.</param>
        public UAMonitoredItemSubscription([NotNull] UAReactive reactive, [NotNull] EasyUAClient client,
            [NotNull] IObserver<EasyUAMonitoredItemChangedEventArgs<TValue>> observer, [NotNull] IEnumerable<int> handles)
        {
            ContractUtils.RequiresNotNull(reactive, "reactive");
            ContractUtils.RequiresNotNull(client, "client");
            ContractUtils.RequiresNotNull(observer, "observer");
            ContractUtils.RequiresNotNull(handles, "handles");

            Reactive = reactive;
            Client = client;
            Observer = observer;
            Handles = handles;
        }

        /// <summary>
        /// Finalizer.
        /// </summary>
        ~UAMonitoredItemSubscription()
        {
            // Dispose(false) still unsubscribes, returns the client and calls OnCompleted from the
            // finalizer thread, because this method ignores the disposing flag.
            this.Dispose(false);
        }

        /// <summary>
        /// Dispose the client.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            // Once Dispose has run, the finalizer is suppressed so that it does not repeat the
            // cleanup.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The client.
        /// </summary>
        [NotNull]
        public EasyUAClient Client { get; private set; }

        /// <summary>
        /// Subscription handles.
        /// </summary>
        [NotNull]
        public IEnumerable<int> Handles { get; private set; }

        /// <summary>
        /// Observer.
        /// </summary>
        [NotNull]
        public IObserver<EasyUAMonitoredItemChangedEventArgs<TValue>> Observer { get; private set; }

        /// <summary>
        /// Reactive provider.
        /// </summary>
        [NotNull]
        public UAReactive Reactive { get; private set; }

        private bool _disposed;

        /// <summary>
        /// Implements the <c>Dispose</c> pattern.
        /// </summary>
        /// <param name="disposing"><c>true</c> if called from <c>Dispose</c>, <c>false</c> if called from finalizer.</param>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                // Set first, so that a step that throws is not repeated by a later call, which
                // would hand the client back to the pool twice.
                _disposed = true;
                // The handles are unsubscribed before the client is returned, so the pool never
                // gets back a client that still holds these monitored items.
                this.Client.UnsubscribeMultipleMonitoredItems(this.Handles);
                this.Reactive.ReturnClient(this.Client);
                // The observer is told the stream is complete only after the client has been
                // released.
                this.Observer.OnCompleted();
            }
        }

        /// <summary>
        /// Contract invariants.
        /// </summary>
        [ContractInvariantMethod]
        [UsedImplicitly]
        private void ObjectInvariant()
        {
            Contract.Invariant(Client != null, null, "Client != null");
            Contract.Invariant(Handles != null, null, "Handles != null");
            Contract.Invariant(Observer != null, null, "Observer != null");
            Contract.Invariant(this.Reactive != null, null, "Reactive != null");
        }
    }
}
