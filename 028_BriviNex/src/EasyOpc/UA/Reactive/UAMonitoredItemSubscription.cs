namespace BriviNex.EasyOpc.UA.Reactive
{
    #region Namespaces
    // ReSharper disable UnusedImportClause
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Diagnostics.Contracts;
    using JetBrains.Annotations;
    using BriviNex.EasyOpc.UA.Generic;
    using BriviNex.EasyOpc.UA.Subscription;
    // ReSharper restore UnusedImportClause
    #endregion

    /// <summary>
    /// Represents a subscription on a UAMonitoredItemChangedObservable.
    /// </summary>
    internal class UAMonitoredItemSubscription<TValue> : IDisposable
    {
        /// <summary>
        /// Guards the teardown so that Dispose and the finalizer together perform it at most once.
        /// </summary>
        private bool _disposed;

        #region Construction
        /// <summary>
        /// Takes ownership of the client lease. The reactive object is kept so the release goes to
        /// the same ReturnClient that issued the client.
        /// </summary>
        public UAMonitoredItemSubscription(
            [NotNull] UAReactive reactive,
            [NotNull] EasyUAClient client,
            [NotNull] IObserver<EasyUAMonitoredItemChangedEventArgs<TValue>> observer,
            [NotNull] IEnumerable<int> handles)
        {
            this.Reactive = reactive;
            this.Client = client;
            this.Observer = observer;
            this.Handles = handles;
        }

        /// <summary>
        /// Destructor (finalizer, in .NET terminology).
        /// </summary>
        ~UAMonitoredItemSubscription()
        {
            // When called from the finalizer, the teardown still calls into the client and the
            // observer, because Dispose(bool) does not check the disposing flag.
            this.Dispose(false);
        }

        #endregion

        #region Instance Properties

        [NotNull]
        public EasyUAClient Client { get; private set; }


        [NotNull]
        public IEnumerable<int> Handles { get; private set; }

        [NotNull]
        public IObserver<EasyUAMonitoredItemChangedEventArgs<TValue>> Observer { get; private set; }

        [NotNull]
        public UAReactive Reactive { get; private set; }
        #endregion

        #region IDisposable Members

        /// <summary>
        /// Disposes resources held by this object.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        #region Protected Methods
        /// <summary>
        /// Disposes resources held by this object.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                // The flag is set before the teardown starts, so that if one step throws, a later
                // Dispose does not repeat the teardown.
                this._disposed = true;

                // Unsubscribe comes before the client is returned, since after the return the pool
                // may hand the client to another user. OnCompleted comes last, after the server
                // stops sending changes.
                this.Client.UnsubscribeMultipleMonitoredItems(this.Handles);
                this.Reactive.ReturnClient(this.Client);
                this.Observer.OnCompleted();
            }
        }
        #endregion
    }
}
