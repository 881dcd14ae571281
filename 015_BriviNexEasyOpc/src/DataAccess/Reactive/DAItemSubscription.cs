using System;
using System.Collections.Generic;
using JetBrains.Annotations;
using BriviNex.EasyOpc.DataAccess.Generic;

namespace BriviNex.EasyOpc.DataAccess.Reactive
{
    /// <summary>
    /// An object used for releasing the subscription.
    /// </summary>
    internal class DAItemSubscription<TValue> : IDisposable
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public DAItemSubscription([NotNull] DAReactive reactive, [NotNull] EasyDAClient client,
            [NotNull] IObserver<EasyDAItemChangedEventArgs<TValue>> observer, [NotNull] IEnumerable<int> handles)
        {
            Reactive = reactive;
            Client = client;
            Observer = observer;
            Handles = handles;
        }

        /// <summary>
        /// Destructor.
        /// </summary>
        ~DAItemSubscription()
        {
            // From the finalizer this still unsubscribes, returns the client and completes the
            // observer, so an undisposed subscription is released when collected.
            Dispose(false);
        }

        #region Implementation of IDisposable

        /// <summary>
        /// Releases the OPC items from observing.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // After explicit disposal the finalizer is not needed, so it is suppressed.
            GC.SuppressFinalize(this);
        }

        #endregion

        /// <summary>
        /// The associated Reactive object.
        /// </summary>
        [NotNull]
        public DAReactive Reactive { get; private set; }

        /// <summary>
        /// The associated client.
        /// </summary>
        [NotNull]
        public EasyDAClient Client { get; private set; }

        /// <summary>
        /// The associated observer.
        /// </summary>
        [NotNull]
        public IObserver<EasyDAItemChangedEventArgs<TValue>> Observer { get; private set; }

        /// <summary>
        /// The subscription handles used by the underlying client object wrapped by this <see cref="Client"/> object.
        /// </summary>
        [NotNull]
        public IEnumerable<int> Handles { get; private set; }

        /// <summary>
        /// Handles releasing of the OPC item subscription.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // Guards against a second release; Dispose and the finalizer both come through here,
            // and only the first call acts.
            if (!_disposed)
            {
                // Set first, so that a step that throws is not repeated by a later call, which
                // would hand the client back to the pool twice.
                _disposed = true;
                // Order matters: items are unsubscribed before the client goes back to the pool,
                // then the observer is told the stream is complete.
                Client.UnsubscribeMultipleItems(Handles);
                Reactive.ReturnClient(Client);
                Observer.OnCompleted();
            }
        }

        private bool _disposed;
    }
}
