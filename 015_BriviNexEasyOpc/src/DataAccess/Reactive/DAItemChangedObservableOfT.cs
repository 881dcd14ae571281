/*
 * Turns a fixed list of item group arguments into an observable of item change events. Each
 * Subscribe call gets a pooled client through the DAReactive base and subscribes all the items in
 * one call. It then wraps the client, the observer and the returned handles in a
 * DAItemSubscription, which owns the client from then on. Disposing that subscription unsubscribes
 * the items, returns the client and completes the observer. Change events reach the observer
 * through the callback built in CreateItemSubscriptionArguments.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Linq;
using JetBrains.Annotations;
using BriviNex.EasyOpc.DataAccess.Generic;
using BriviNex.EasyOpc.DataAccess.OperationModel;

// ReSharper disable InheritdocConsiderUsage

namespace BriviNex.EasyOpc.DataAccess.Reactive
{
    /// <summary>
    /// An observable for observing OPC item value changes.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class DAItemChangedObservable<TValue> : DAReactive, IObservable<EasyDAItemChangedEventArgs<TValue>>
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public DAItemChangedObservable([NotNull] EasyDAClientSelector clientSelector, [NotNull] IEnumerable<DAItemGroupArguments> arguments)
            : base(clientSelector)
        {
            Contract.Requires<ArgumentNullException>(clientSelector != null);
            Contract.Requires<ArgumentNullException>(arguments != null);
            Contract.Requires((arguments == null) || Contract.ForAll(arguments, args => args != null));

            // The caller's sequence is enumerated once and copied, so changes made to it later do
            // not alter what later Subscribe calls use.
            Arguments = new Collection<DAItemGroupArguments>(arguments.ToList());
        }

        #region Extensibility Methods

        /// <summary>
        /// Creates an item subscription arguments object.
        /// </summary>
        [NotNull]
        [SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures")]
        protected virtual EasyDAItemSubscriptionArguments CreateItemSubscriptionArguments
            ([NotNull] IObserver<EasyDAItemChangedEventArgs<TValue>> observer, [NotNull] DAItemGroupArguments itemGroupArguments)
        {
            Contract.Requires<ArgumentNullException>(observer != null);
            Contract.Requires<ArgumentNullException>(itemGroupArguments != null);

            // The callback drops the sender and passes each change event straight to the
            // observer's OnNext.
            return new EasyDAItemSubscriptionArguments<TValue>(itemGroupArguments,
                (_, e) => observer.OnNext(e));
        }

        #endregion

        #region IObservable<EasyDAItemChangedEventArgs<TValue>> Members

        /// <inheritdoc />
        [NotNull]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [SuppressMessage("Microsoft.Reliability", "CA2000")]
        public IDisposable Subscribe([NotNull] IObserver<EasyDAItemChangedEventArgs<TValue>> observer)
        {
            Contract.Requires(observer != null);

            // Select is lazy, so CreateItemSubscriptionArguments runs only when ToArray enumerates
            // it below, inside the try. An exception thrown there still returns the client.
            IEnumerable<EasyDAItemSubscriptionArguments> arguments =
                Arguments.Select(args => CreateItemSubscriptionArguments(observer, args));

            // The client is obtained outside the try, so the catch only ever hands back a client
            // that was actually obtained.
            EasyDAClient client = ObtainClient();
            int[] handles;
            IDisposable subscription;
            try
            {
                // These handles are the only way to unsubscribe these items on this client later,
                // so they are kept with the subscription.
                handles = client.SubscribeMultipleItems(arguments.ToArray());
                // From here on the subscription object owns the client. Its Dispose unsubscribes
                // the handles, returns the client and calls OnCompleted.
                subscription = new DAItemSubscription<TValue>(this, client, observer, handles);
            }
            catch (Exception)
            {
                // On any failure the client goes back to the pool before the exception is
                // rethrown, so no subscription object exists to release it. The pool disposes it
                // once no one else holds it.
                ReturnClient(client);
                throw;
            }

            // The caller must dispose the result to release the client. If it is never disposed,
            // the client is released only when the finalizer runs.
            return subscription;
        }

        #endregion

        /// <summary>
        /// Parameters of individual OPC items.
        /// </summary>
        [NotNull]
        [Description("For each OPC item, contains its OPC server and item descriptors, and OPC group parameters.")]
        public Collection<DAItemGroupArguments> Arguments { get; private set; }

        #region Serialization

        /// <summary>
        /// This uses the ShouldSerialize naming convention that designers find by reflection, so
        /// Arguments is persisted only when it holds at least one entry.
        /// </summary>
        private bool ShouldSerializeArguments()
        {
            return Arguments.Count > 0;
        }

        #endregion
    }
}
