using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.BaseLib.ComponentModel;
using BriviNex.BaseLib.Contracts;
using BriviNex.BaseLib.Diagnostics;
using BriviNex.EasyOpc.DataAccess.Generic;

namespace BriviNex.EasyOpc.DataAccess.Reactive
{
    /// <summary>
    /// DA item changed events subscription context.
    /// </summary>
    /// <remarks>
    /// <para>
    /// <note>
    /// This class is mostly for infrastructural purposes, e.g. it is not expected that its instances would
    /// be created explicitly. To some extent, this class plays a similar role as the <see cref="IDisposable"/> objects that
    /// represent "Subscriptions" in Reactive Extensions (Rx).
    /// </note>
    /// </para>
    /// </remarks>
    internal class DAItemSubscription<TValue> : IDisposable
    {
        /// <exception cref="ArgumentNullException"><paramref name="reactive"/> is <b>null</b>.</exception>
        /// <exception cref="ArgumentNullException"><paramref name="client"/> is <b>null</b>.</exception>
        /// <exception cref="ArgumentNullException"><paramref name="observer"/> is <b>null</b>.</exception>
        /// <exception cref="ArgumentNullException"><paramref name="handles"/> is <b>null</b>.</exception>
        public DAItemSubscription([NotNull] DAReactive reactive, [NotNull] EasyDAClient client,
            [NotNull] IObserver<EasyDAItemChangedEventArgs<TValue>> observer, [NotNull] IEnumerable<int> handles)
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
        ~DAItemSubscription()
        {
            // Runs on the finalizer thread, so it unsubscribes, returns the client and completes
            // the observer there as well.
            Dispose(false);
        }

        /// <summary>
        /// Step 1 of the <see cref="IDisposable">IDisposable</see> pattern.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Only reached after a successful Dispose(true); if cleanup throws, the finalizer
            // stays registered and will attempt it again.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Client.
        /// </summary>
        [NotNull]
        public EasyDAClient Client { get; private set; }

        /// <summary>
        /// Subscription handles.
        /// </summary>
        [NotNull]
        public IEnumerable<int> Handles { get; private set; }

        /// <summary>
        /// Observer of item change events.
        /// </summary>
        [NotNull]
        public IObserver<EasyDAItemChangedEventArgs<TValue>> Observer { get; private set; }

        /// <summary>
        /// Observable from which this subscription instance was returned.
        /// </summary>
        [NotNull]
        public DAReactive Reactive { get; private set; }

        /// <summary>
        /// Protected implementation of Dispose pattern.
        /// </summary>
        /// <param name="disposing">
        /// True if the object is being disposed; false if the object is being finalized.
        /// </param>
        protected virtual void Dispose(bool disposing)
        {
            // Guards against double cleanup, since both Dispose and the finalizer lead here.
            if (!_disposed) {
                // Set first, so that a step that throws is not repeated by a later call, which
                // would hand the client back to the pool twice.
                _disposed = true;
                // Unsubscribe comes before the client is returned, so the handles are released on
                // the client that created them.
                Client.UnsubscribeMultipleItems(Handles);
                this.Reactive.ReturnClient(Client);
                // OnCompleted is sent only after unsubscribing, so no OnNext follows it through
                // this subscription.
                Observer.OnCompleted();
            }
        }

        private bool _disposed;

        [ContractInvariantMethod, UsedImplicitly]
        private void ObjectInvariant()
        {
            Contract.Invariant(Client != null, null, "Client != null");
            Contract.Invariant(Handles != null, null, "Handles != null");
            Contract.Invariant(Observer != null, null, "Observer != null");
            Contract.Invariant(Reactive != null, null, "Reactive != null");
        }
    }
}
