using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using JetBrains.Annotations;
using BriviNex.BaseLib.Contracts;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.UA;
using BriviNex.EasyOpc.UA.Generic;

namespace BriviNex.EasyOpc.UA.Reactive
{
    /// <summary>
    /// A monitored item change observable.
    /// </summary>
    /// <typeparam name="TValue">Type of the value.</typeparam>
    [Serializable, TypeConverter(typeof(ExpandableObjectConverter))]
    public class UAMonitoredItemChangedObservable<TValue> : UAReactive, IObservable<EasyUAMonitoredItemChangedEventArgs<TValue>>
    {
        /// <summary>
        /// Monitored item arguments associated with this observable.
        /// </summary>
        [NotNull] public Collection<UAMonitoredItemArguments> Arguments { get; private set; }

        /// <summary>
        /// Subscribes a provider to a list of monitored items.
        /// </summary>
        /// <param name="observer">The object that is to receive notifications.</param>
        /// <returns>
        /// A reference to an interface that allows observers to stop receiving notifications before the provider has finished sending them.
        /// </returns>
        [SuppressMessage("Microsoft.Reliability", "CA2000", Justification = "Returning IDisposable, so caller is responsible for disposing.")]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires",
            Justification = "There are no constraints on any part of this, do not like non-functional requirements added.")]
        [NotNull]
        public IDisposable Subscribe([NotNull] IObserver<EasyUAMonitoredItemChangedEventArgs<TValue>> observer)
        {
            // Select is lazy, so the per-observer callbacks are only created when ToArray runs
            // inside the try block, and an exception thrown there still returns the client.
            var monitoredItemArguments = Arguments.Select(args => this.CreateMonitoredItemArguments(observer, args));
            // Each subscription obtains its own client, and ownership of that client passes to the
            // returned subscription, which gives it back on Dispose.
            var client = this.ObtainClient();
            try
            {
                var handles = client.SubscribeMultipleMonitoredItems(monitoredItemArguments.ToArray());
                return new UAMonitoredItemSubscription<TValue>(this, client, observer, handles);
            }
            catch (Exception)
            {
                // The client is given back only on failure, because on success the subscription
                // owns it.
                this.ReturnClient(client);
                throw;
            }
        }

        /// <summary>
        /// Factory method to create monitored item arguments from <see cref="UAMonitoredItemArguments" />,
        /// along with callback + state to be used for the particular observer.
        /// </summary>
        /// <param name="observer">Observer to be used in callback.</param>
        /// <param name="monitoredItemArguments">Monitored item arguments.</param>
        [SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures",
            Justification = "This nested generic type is appropriate here.")]
        [NotNull]
        protected virtual EasyUAMonitoredItemArguments CreateMonitoredItemArguments(
            [NotNull] IObserver<EasyUAMonitoredItemChangedEventArgs<TValue>> observer,
            [NotNull] UAMonitoredItemArguments monitoredItemArguments)
        {
            ContractUtils.RequiresNotNull(observer, "observer");
            ContractUtils.RequiresNotNull(monitoredItemArguments, "monitoredItemArguments");
            ContractUtils.EnsuresNotNullResult<EasyUAMonitoredItemArguments>();

            // The callback forwards every change, including changes that carry an exception, to
            // OnNext, and it never calls OnError.
            return new EasyUAMonitoredItemArguments(monitoredItemArguments,
                delegate(Object l, EasyUAMonitoredItemChangedEventArgs<TValue> e) { observer.OnNext(e); });
        }
    }
}
