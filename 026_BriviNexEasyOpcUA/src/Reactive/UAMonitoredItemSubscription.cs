/*
 * Binds one observer to a group of monitored-item handles on a client borrowed from a UAReactive,
 * and tears that binding down once. Disposal, explicit or by the finalizer, unsubscribes the
 * handles, returns the client through ReturnClient, then completes the observer, in that order.
 */
using System;
using System.Collections.Generic;
using JetBrains.Annotations;
using BriviNex.EasyOpc.UA.Generic;
using BriviNex.EasyOpc.UA.OperationModel;

namespace BriviNex.EasyOpc.UA.Reactive
{
    class UAMonitoredItemSubscription<TValue> : IDisposable
    {
        [NotNull]
        public EasyUAClient Client { get; private set; }

        [NotNull]
        public IEnumerable<int> Handles { get; private set; }

        [NotNull]
        public IObserver<EasyUAMonitoredItemChangedEventArgs<TValue>> Observer { get; private set; }

        [NotNull]
        public UAReactive Reactive { get; private set; }
        
        public UAMonitoredItemSubscription([NotNull] UAReactive reactive,
            [NotNull] EasyUAClient client, [NotNull] IObserver<EasyUAMonitoredItemChangedEventArgs<TValue>> observer,
            [NotNull] IEnumerable<int> handles)
        {
            Reactive = reactive;
            Client = client;
            Observer = observer;
            Handles = handles;
        }

        public void Dispose()
        {
            Dispose(true);
            // The finalizer would find nothing left to do after explicit disposal.
            GC.SuppressFinalize(this);
        }

        ~UAMonitoredItemSubscription()
        {
            // Runs the same three steps, since Dispose(bool) ignores its argument.
            Dispose(false);
        }

        private bool _disposed;

        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                // Set first, so that a step that throws is not repeated by a later call, which
                // would hand the client back to the pool twice.
                _disposed = true;
                Client.UnsubscribeMultipleMonitoredItems(Handles);
                Reactive.ReturnClient(Client);
                // Comes last, so the observer completes only after the handles are unsubscribed.
                Observer.OnCompleted();
            }
        }
    }
}
