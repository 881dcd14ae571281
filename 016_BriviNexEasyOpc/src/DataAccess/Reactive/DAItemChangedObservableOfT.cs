/*
 * Exposes a set of OPC item subscriptions as one observable. Subscribe turns every entry of
 * Arguments into subscription arguments whose change callback forwards each event to the observer,
 * then subscribes them all through one client taken with ObtainClient. It hands that client and
 * the returned handles to a DAItemSubscription, and disposing that subscription releases them.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.EasyOpc.DataAccess.Generic;
using BriviNex.EasyOpc.DataAccess.OperationModel;

namespace BriviNex.EasyOpc.DataAccess.Reactive
{
 [Serializable]
 [TypeConverter(typeof(ExpandableObjectConverter))]
 public class DAItemChangedObservable<TValue> : DAReactive, IObservable<EasyDAItemChangedEventArgs<TValue>>
 {
  [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
  [SuppressMessage("Microsoft.Reliability", "CA2000")]
  [NotNull]
  public IDisposable Subscribe([NotNull] IObserver<EasyDAItemChangedEventArgs<TValue>> observer)
  {
   // Select is lazy, so CreateItemSubscriptionArguments runs only at the ToArray call below,
   // inside the try; if it throws there, the client is returned too.
   var itemSubscriptionArgumentsEnumerable = Arguments.Select(args => CreateItemSubscriptionArguments(observer, args));
   var client = ObtainClient();
   try
   {
    // All items are subscribed in a single call, and the handles it returns are what the
    // subscription later unsubscribes.
    var handles = client.SubscribeMultipleItems(itemSubscriptionArgumentsEnumerable.ToArray());
    return new DAItemSubscription<TValue>(this, client, observer, handles);
   }
   catch (Exception)
   {
    // On failure the client is returned to the pool before rethrowing, so a failed subscribe
    // leaves no client held.
    ReturnClient(client);
    throw;
   }
  }

  [Description("For each OPC item, contains its OPC server and item descriptors, and OPC group parameters.")]
  [NotNull]
  public Collection<DAItemGroupArguments> Arguments { get; private set; }

  [SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures")]
  [NotNull]
  protected virtual EasyDAItemSubscriptionArguments CreateItemSubscriptionArguments([NotNull] IObserver<EasyDAItemChangedEventArgs<TValue>> observer,
   [NotNull] DAItemGroupArguments itemGroupArguments)
  {
   ContractUtils.RequiresNotNull(observer, "observer");
   ContractUtils.RequiresNotNull(itemGroupArguments, "itemGroupArguments");

   ContractUtils.EnsuresNotNullResult<EasyDAItemSubscriptionArguments>();

   // The sender is dropped. Each change reaches the observer as OnNext with the event arguments,
   // and this callback never calls OnError.
   return new EasyDAItemSubscriptionArguments(itemGroupArguments, (sender, e) => observer.OnNext(e));
  }

  /// <summary>
  /// This follows the ComponentModel ShouldSerialize pattern, so Arguments is serialized only when
  /// it holds at least one entry.
  /// </summary>
  private bool ShouldSerializeArguments()
  {
   return Arguments.Count > 0;
  }
 }
}
