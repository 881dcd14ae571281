using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Linq;
using System.Reactive.Linq;
using JetBrains.Annotations;
using BriviNex.BaseLib.ComponentModel;
using BriviNex.BaseLib.Contracts;
using BriviNex.BaseLib.Diagnostics;
using BriviNex.EasyOpc.DataAccess.Generic;

namespace BriviNex.EasyOpc.DataAccess.Reactive
{
    /// <summary>
    /// Configurable implementation of <see cref="IObservable{T}"/> for OPC-DA item changes.
    /// </summary>
    /// <typeparam name="TValue">Type of the value. Must be specified as a type argument.</typeparam>
    /// <remarks>
    /// <para>
    /// The type of the <see cref="EasyDAItemChangedEventArgs{TValue}.Value">value argument</see>
    /// in OPC-DA item changes can be known at compile time, or at run time only.
    /// This class allows specification of arbitrary compile time type, and assumes that the type given is known at all times.
    /// If OPC-DA server provides item values as a different CLR type for some items, attempts to use these items with this class will fail due to explicit casts.
    /// This method of obtaining these EasyOPC events is particularly suitable for use with derived primitives, such as
    /// <see cref="DAAnalogItemChangedObservable"/> or <see cref="DADiscreteItemChangedObservable"/>, in which case the compiler will enforce that.
    /// </para>
    /// </remarks>
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class DAItemChangedObservable<TValue> : DAReactive, IObservable<EasyDAItemChangedEventArgs<TValue>>
    {
        /// <inheritdoc />
        [NotNull]
        [SuppressMessage("Microsoft.Reliability", "CA2000")]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        public IDisposable Subscribe([NotNull] IObserver<EasyDAItemChangedEventArgs<TValue>> observer)
        {
            // The query is lazy: CreateItemSubscriptionArguments runs for each group only when
            // ToArray is called inside the try, so its argument checks on observer also fail there
            // and the client is still returned. With no groups an empty array is subscribed.
            var arguments = Arguments.Select(args => CreateItemSubscriptionArguments(observer, args));
            // The client must be handed back through ReturnClient exactly once: here on failure,
            // or later by the subscription's Dispose on success.
            var client = ObtainClient();
            try {
                var handles = client.SubscribeMultipleItems(arguments.ToArray());
                // From here on the subscription owns the client and the handles; disposing it
                // unsubscribes them and returns the client.
                return new DAItemSubscription<TValue>(this, client, observer, handles);
            }
            catch (Exception) {
                this.ReturnClient(client);
                throw;
            }
        }

        /// <summary>
        /// Item group arguments.
        /// </summary>
        [NotNull]
        public Collection<DAItemGroupArguments> Arguments { get; private set; }

        /// <summary>
        /// Create item subscription arguments.
        /// </summary>
        /// <param name="observer">Observer</param>
        /// <param name="itemGroupArguments">Item group arguments.</param>
        [NotNull]
        [SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures")]
        protected virtual EasyDAItemSubscriptionArguments CreateItemSubscriptionArguments(
            [NotNull] IObserver<EasyDAItemChangedEventArgs<TValue>> observer, [NotNull] DAItemGroupArguments itemGroupArguments)
        {
            ContractUtils.RequiresNotNull(observer, "observer");
            ContractUtils.RequiresNotNull(itemGroupArguments, "itemGroupArguments");
            ContractUtils.EnsuresNotNullResult<EasyDAItemSubscriptionArguments>();

            var itemSubscriptionArguments = new EasyDAItemSubscriptionArguments(itemGroupArguments);
            // Every change from every item in every group goes to the same observer through
            // OnNext, on whatever thread the client raises it. OnError is never called from here.
            itemSubscriptionArguments.ItemChangedAction = (sender, e) => observer.OnNext(e);
            return itemSubscriptionArguments;
        }
    }
}
