using System;
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.EasyOpc.UA.Generic;

namespace BriviNex.EasyOpc.UA.Reactive
{
    /// <summary>
    /// Ties together one Subscribe call's client, observer and item handles so that disposing
    /// undoes all three together.
    /// </summary>
    internal class UAMonitoredItemSubscription<TValue> : IDisposable
    {
        /// <summary>
        /// All four arguments are required because Dispose uses each of them without null checks.
        /// </summary>
        public UAMonitoredItemSubscription([NotNull] UAReactive reactive, [NotNull] EasyUAClient client,
            [NotNull] IObserver<EasyUAMonitoredItemChangedEventArgs<TValue>> observer,
            [NotNull] IEnumerable<int> handles)
        {
            ContractUtils.RequiresNotNull(reactive, nameof(reactive));
            ContractUtils.RequiresNotNull(client, nameof(client));
            ContractUtils.RequiresNotNull(observer, nameof(observer));
            ContractUtils.RequiresNotNull(handles, nameof(handles));

            Reactive = reactive;
            Client = client;
            Observer = observer;
            Handles = handles;
        }

        #region Construction and Destruction

        /// <summary>
        ///     Destroys the object.
        /// </summary>
        /// <remarks>Not explicitly deterministic.</remarks>
        ~UAMonitoredItemSubscription()
        {
            // Finalizer path runs the same cleanup, so a subscription dropped without Dispose
            // still unsubscribes and completes the observer.
            Dispose(false);
        }

        /// <summary>
        ///     Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            // Do all the clean-up
            Dispose(true);
            // This object will be cleaned up by the Dispose method.
            GC.SuppressFinalize(this);
        }

        #endregion

        #region Private Fields

        /// <summary>
        ///     True when Dispose(Boolean) has been called, i.e. all clean-up has been performed.
        /// </summary>
        private bool _disposed;

        #endregion

        #region Public Properties

        [NotNull]
        public EasyUAClient Client { get; private set; }

        [NotNull]
        public IEnumerable<int> Handles { get; private set; }

        [NotNull]
        public IObserver<EasyUAMonitoredItemChangedEventArgs<TValue>> Observer { get; private set; }

        [NotNull]
        public UAReactive Reactive { get; private set; }

        #endregion

        /// <summary>
        ///     Implements the logic of disposing.
        /// </summary>
        /// <param name="disposing">True to dispose expensive or native resources.</param>
        protected virtual void Dispose(bool disposing)
        {
            // Guards against double cleanup, so disposing twice unsubscribes and calls OnCompleted
            // only once.
            if (!_disposed)
            {
                // Set first, so that a step that throws is not repeated by a later call, which
                // would hand the client back to the pool twice.
                _disposed = true;
                // Unsubscribing first stops further OnNext calls before OnCompleted is sent.
                Client.UnsubscribeMultipleMonitoredItems(Handles);
                Reactive.ReturnClient(Client);
                // Completing the observer last keeps the Rx rule that no OnNext follows
                // OnCompleted.
                Observer.OnCompleted();
            }
        }

        #region Contract Invariant

        /// <summary>
        /// The four references must stay non-null for the whole lifetime, as Dispose relies on
        /// them.
        /// </summary>
        [UsedImplicitly]
        [ContractInvariantMethod]
        private void ObjectInvariant()
        {
            Contract.Invariant(Client != null);
            Contract.Invariant(Handles != null);
            Contract.Invariant(Observer != null);
            Contract.Invariant(Reactive != null);
        }

        #endregion
    }
}
