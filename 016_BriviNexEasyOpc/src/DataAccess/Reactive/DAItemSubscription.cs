using System;
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.EasyOpc.DataAccess.Generic;
using BriviNex.EasyOpc.DataAccess.OperationModel;

namespace BriviNex.EasyOpc.DataAccess.Reactive
{
 /// <summary>
 /// Holds what one Subscribe call acquired, so disposal can undo it: the item handles, the borrowed
 /// client and the observer.
 /// </summary>
 internal class DAItemSubscription<TValue> : IDisposable
 {
  private bool _disposed;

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
  /// Frees resources.
  /// Finalizer. Called when the object is being garbage-collected.
  /// </summary>
  ~DAItemSubscription()
  {
   // Dispose(false) still unsubscribes and returns the client, because the disposing flag is not
   // checked.
   Dispose(false);
  }

  /// <summary>
  /// Frees resources.
  /// </summary>
  public void Dispose()
  {
   Dispose(true);
   GC.SuppressFinalize(this);
  }

  [NotNull]
  public EasyDAClient Client { get; private set; }

  [NotNull]
  public IEnumerable<int> Handles { get; private set; }

  [NotNull]
  public IObserver<EasyDAItemChangedEventArgs<TValue>> Observer { get; private set; }

  [NotNull]
  public DAReactive Reactive { get; private set; }

  /// <summary>
  /// Runs at most once. Order matters: items are unsubscribed before the client is returned, and
  /// the observer is told of completion last.
  /// </summary>
  protected virtual void Dispose(bool disposing)
  {
   if (!_disposed)
   {
    // Set first, so that a step that throws is not repeated by a later call, which
    // would hand the client back to the pool twice.
    _disposed = true;
    // This also runs from the finalizer, so unsubscribing and OnCompleted may then happen on the
    // finalizer thread.
    Client.UnsubscribeMultipleItems(Handles);
    Reactive.ReturnClient(Client);
    Observer.OnCompleted();
   }
  }

  [ContractInvariantMethod]
  [UsedImplicitly]
  private void ObjectInvariant()
  {
   Contract.Invariant(Client != null);
   Contract.Invariant(Handles != null);
   Contract.Invariant(Observer != null);
   Contract.Invariant(Reactive != null);
  }
 }
}
