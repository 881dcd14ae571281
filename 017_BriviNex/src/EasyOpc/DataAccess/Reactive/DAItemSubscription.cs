using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Collections.Generic;

using JetBrains.Annotations;

using BriviNex.EasyOpc.DataAccess.Generic;

namespace BriviNex.EasyOpc.DataAccess.Reactive
{

// === Class DAItemSubscription ===========================================================

/// <summary>
/// Represents OPC-DA item subscription/unsubscription.
/// </summary>
/// <threadsafety instance="true" />
internal class DAItemSubscription<TValue> : IDisposable
{
    // === IDisposable methods ==============================================================

    /// <summary>
    /// Destructs the instance.
    /// </summary>
    /// <remarks>
    /// This is an implementation of the Dispose method of the standard Dispose pattern.
    /// </remarks>
    ~DAItemSubscription()
    {
        // The finalizer path still unsubscribes, returns the client and calls OnCompleted, so the
        // observer may be completed on the finalizer thread.
        Dispose(false);
    }

    /// <summary>
    /// Releases all the resources used by the instance.
    /// </summary>
    /// <remarks>
    /// This is an implementation of the Dispose method of the standard Dispose pattern.
    /// </remarks>
    public void Dispose()
    {
        Dispose(true);
        // After an explicit Dispose, the finalizer is not run.
        GC.SuppressFinalize(this);
    }

    // === Public Properties ==============================================================

    /// <summary>
    /// OPC-DA client.
    /// </summary>
    [NotNull]
    public EasyDAClient Client { get; private set; }

    // === Public Properties ==============================================================

    /// <summary>
    /// Subscription handles.
    /// </summary>
    [NotNull]
    public IEnumerable<int> Handles { get; private set; }

    // === Public Properties ==============================================================

    /// <summary>
    /// Observer.
    /// </summary>
    [NotNull]
    public IObserver<EasyDAItemChangedEventArgs<TValue>> Observer { get; private set; }

    // === Public Properties ==============================================================

    /// <summary>
    /// Reactive.
    /// </summary>
    [NotNull]
    public DAReactive Reactive { get; private set; }

    // === Protected Methods ================================================================

    /// <summary>
    /// Unsubscribes the items, returns the OPC-DA client and completes the observer.
    /// </summary>
    /// <param name="disposing">
    /// True when called from <see cref="Dispose()"/>; False when called from the finalizer.
    /// </param>
    protected virtual void Dispose(bool disposing)
    {
        if (!_disposed)
        {
            // Set first, so that a step that throws is not repeated by a later call, which
            // would hand the client back to the pool twice.
            _disposed = true;
            // Unsubscribing happens while the client is still held, because the handles were
            // issued by this client.
            Client.UnsubscribeMultipleItems(Handles);
            Reactive.ReturnClient(Client);
            // OnCompleted is called only after the items are unsubscribed and the client is handed
            // back.
            Observer.OnCompleted();
        }
    }

    // === "Structors" ======================================================================

    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="reactive">A reactive object.</param>
    /// <param name="client">OPC-DA client.</param>
    /// <param name="observer">Observer.</param>
    /// <param name="handles">Subscription handles.</param>
    public DAItemSubscription([NotNull] DAReactive reactive,
        [NotNull] EasyDAClient client, [NotNull] IObserver<EasyDAItemChangedEventArgs<TValue>> observer,
        [NotNull] IEnumerable<int> handles)
    {
        Reactive = reactive;
        Client = client;
        Observer = observer;
        // The handles are stored as given and used later for unsubscribing.
        Handles = handles;
    }

    #region Private Fields

    /// <summary>
    /// Whether the instance has been disposed.
    /// </summary>
    private bool _disposed;
    #endregion
}
}
