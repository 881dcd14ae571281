using System;
using System.Collections.Generic;
using JetBrains.Annotations;
using BriviNex.EasyOpc.AlarmsAndEvents.Extensions;

namespace BriviNex.EasyOpc.AlarmsAndEvents.Reactive
{
    /// <summary>
    /// Represents a subscription to events, created by one of the (Rx) Reactive Extensions observables.
    /// </summary>
    /// Disposing of this object cancels the subscription.
    class AEEventsSubscription : IDisposable
    {
        /// <summary>
        /// Returns initialized instance.
        /// </summary>
        public AEEventsSubscription(
            [NotNull] AEReactive reactive, 
            [NotNull] EasyAEClient client,
            [NotNull] IObserver<EasyAENotificationEventArgs> observer,
            [NotNull] IEnumerable<int> handles)
        {
            // Keeping the AEReactive instance lets the client be returned to the same provider it
            // came from.
            Reactive = reactive;
            Client = client;
            Observer = observer;
            // These handles must belong to Client, because disposal unsubscribes them through that
            // client.
            Handles = handles;
        }

        /// <summary>
        /// Gets the object that manages lifetime of the client.
        /// </summary>
        [NotNull]
        public EasyAEClient Client { get; private set; }

        /// <summary>
        /// Gets the handles of active subscriptions.
        /// </summary>
        [NotNull]
        public IEnumerable<int> Handles { get; private set; }

        /// <summary>
        /// Gets the observer to which the events are delivered.
        /// </summary>
        [NotNull]
        public IObserver<EasyAENotificationEventArgs> Observer { get; private set; }

        /// <summary>
        /// Gets the (Rx) Reactive Extensions object that initiated this subscription.
        /// </summary>
        [NotNull]
        public AEReactive Reactive { get; private set; }

        /// <summary>
        /// Finalizer.
        /// </summary>
        ~AEEventsSubscription()
        {
            // From the finalizer this still unsubscribes, returns the client and calls
            // OnCompleted, because the disposing flag is not checked.
            Dispose(false);
        }

        /// <summary>
        /// Disposes the instance.
        /// </summary>
        public void Dispose()
        {
            // Suppressing finalization afterwards stops the cleanup from running a second time.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposes the instance.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // The flag makes repeated Dispose calls do nothing, so the client is returned and the
            // observer completed at most once.
            if (!_disposed)
            {
                // Set first, so that a step that throws is not repeated by a later call, which
                // would hand the client back to the pool twice.
                _disposed = true;
                // Unsubscribe all events
                Client.UnsubscribeMultipleEvents(Handles);

                // Return the client
                Reactive.ReturnClient(Client);

                // The observer is completed only after the handles are removed, so no
                // notifications for these handles should follow completion.
                Observer.OnCompleted();
            }
        }

        private bool _disposed;
    }
}
