using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.EasyOpc.UA.Generic;
using BriviNex.EasyOpc.UA.OperationModel;

namespace BriviNex.EasyOpc.UA.Reactive
{
    /// <summary>
    /// Provides a run-time notification observable about a change of a OPC UA monitored item.
    /// </summary>
    /// <remarks>
    /// Each time the OPC monitored item changes, the <see cref="EasyUAClient.MonitoredItemChanged"/> event is raised, translating into
    /// invoking the
    /// <see cref="IObserver{T}.OnNext(T)"/> method of the observer.
    /// </remarks>
    /// <typeparam name="TValue">The expected type of the monitored item value.</typeparam>
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class UAMonitoredItemChangedObservable<TValue> : UAReactive, IObservable<EasyUAMonitoredItemChangedEventArgs<TValue>>
    {
        /// <summary>
        /// Creates a disposable subscription for the observable sequence.
        /// </summary>
        /// <param name="observer">The observer object that will receive the notification.</param>
        /// <returns>A subscription handle that can be disposed when done.</returns>
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [SuppressMessage("Microsoft.Reliability", "CA2000")]
        [NotNull]
        public IDisposable Subscribe(
            [NotNull] IObserver<EasyUAMonitoredItemChangedEventArgs<TValue>> observer)
        {
            // Deferred query: the per-item arguments, each wrapping this observer, are only built
            // when ToArray runs inside the try block.
            var monitoredItemArgumentsB = Arguments.Select(
                args => CreateMonitoredItemArguments(observer, args));

            // Declared outside the try so the catch block can tell whether a client was already
            // obtained.
            EasyUAClient client = null;
            // Whatever fails between obtaining the client and building the subscription must
            // release the client before rethrowing.
            try
            {
                // Obtain a new client object
                client = ObtainClient();
                // Handles come back in the same order as the arguments array; an empty Arguments
                // collection yields an empty subscription.
                var handles = client.SubscribeMultipleMonitoredItems(monitoredItemArgumentsB.ToArray());
                // Return observer wrapping the handles and provide action that unsubscribes the monitored items and returns the client
                return new UAMonitoredItemSubscription<TValue>(this, client, observer, handles);
            }
            catch (Exception)
            {
                // Null when ObtainClient itself threw, in which case there is nothing to return.
                if (client != null)
                {
                    // Return the client object to the flyweight pool.
                    ReturnClient(client);
                }

                // Rethrows with the original stack trace; the observer never receives OnError for
                // subscribe failures.
                throw;
            }
        }


        #region Public Properties

        /// <summary>
        /// For each OPC monitored item, contains its OPC endpoint and node descriptors, and subscription and monitoring parameters.
        /// </summary>
        [Description("For each OPC monitored item, contains its OPC endpoint and node descriptors, and subscription and monitoring parameters.")]
        [NotNull]
        public Collection<UAMonitoredItemArguments> Arguments { get; private set; }
        #endregion


        #region Protected Methods

        /// <summary>
        /// Translates the UA monitored item arguments into generic monitored item arguments suitable for feeding the UA client.
        /// </summary>
        /// <param name="observer">The observer.</param>
        /// <param name="monitoredItemArguments">The UA monitored item arguments.</param>
        /// <returns>The generic monitored item arguments instance.</returns>
        [SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures")]
        [NotNull]
        protected virtual EasyUAMonitoredItemArguments CreateMonitoredItemArguments(
            [NotNull] IObserver<EasyUAMonitoredItemChangedEventArgs<TValue>> observer, [NotNull] UAMonitoredItemArguments monitoredItemArguments)
        {
            // Both inputs are captured by the returned arguments, so null checks here prevent a
            // failure later inside the event callback.
            ContractUtils.RequiresNotNull(observer, nameof(observer));
            ContractUtils.RequiresNotNull(monitoredItemArguments, nameof(monitoredItemArguments));
            // Callers depend on a non-null result to build the array passed to
            // SubscribeMultipleMonitoredItems.
            ContractUtils.EnsuresNotNullResult<EasyUAMonitoredItemArguments>();
            // Create a delegate object of the MonitoredItemChangedEventHandler event that just passes more-or-less
            // raw information to the observer.
            void ObserverHandler(object sender, EasyUAMonitoredItemChangedEventArgs<TValue> e)
            {
                // Every change is forwarded as-is, including ones carrying errors; filtering is
                // left to the observer, for example with IsValid.
                observer.OnNext(e);
            }

            // Combines the item settings with the handler, so each monitored item reports to this
            // same observer.
            return new EasyUAMonitoredItemArguments(monitoredItemArguments, ObserverHandler);
        }

        #endregion

        /// <summary>
        /// Returns a value indicating whether the <see cref="Arguments"/> property needs to be serialized.
        /// </summary>
        /// <returns>
        ///   <b>true</b> if the <see cref="Arguments"/> property needs to be serialized;
        /// otherwise, <b>false</b> (<b>False</b> in Visual Basic).
        /// </returns>
        protected bool ShouldSerializeArguments()
        {
            // An empty collection is not serialized, keeping serialized output free of
            // default-empty lists.
            return Arguments.Count != 0;
        }
    }
}
