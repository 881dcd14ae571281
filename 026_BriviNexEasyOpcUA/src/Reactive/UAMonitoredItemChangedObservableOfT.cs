using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Linq;
using BriviNex.BaseLib.Serialization;
using BriviNex.EasyOpc.UA.Generic;
using BriviNex.EasyOpc.UA.OperationModel;
using System.Collections.ObjectModel;
using JetBrains.Annotations;

namespace BriviNex.EasyOpc.UA.Reactive
{
    /// <summary>
    /// Provides classes whose objects encapsulate OPC operations
    /// for the Reactive Extensions (Rx) for IObservable/IObserver using OPC Unified Architecture servers.
    /// This is the main Rx adapter class.
    /// </summary>
    /// <typeparam name="TValue">
    /// The .NET type of the value expected to be returned by the operation.
    /// </typeparam>
    /// <remarks>
    /// <para>
    /// Use the <i>Create</i> methods of the <see cref="UAMonitoredItemChangedObservable"/> class
    /// to obtain new instances of this class.
    /// </para>
    /// </remarks>
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class UAMonitoredItemChangedObservable<TValue> : UAReactive, IObservable<EasyUAMonitoredItemChangedEventArgs<TValue>>
    {
        // ----------------------------------------------------------------------
        #region Construction

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="clientSelector">
        /// The client selector.
        /// </param>
        /// <param name="arguments">
        /// The monitored item parameters.
        /// </param>
        public UAMonitoredItemChangedObservable([NotNull] EasyUAClientSelector clientSelector,
            [NotNull] IEnumerable<UAMonitoredItemArguments> arguments)
            : base(clientSelector)
        {
            // Code contracts
            Contract.Requires<ArgumentNullException>(clientSelector != null, "clientSelector");
            Contract.Requires<ArgumentNullException>(arguments != null, "arguments");
            // The null guard is kept for the same reason as in the factory: ForAll must not run on
            // a null sequence.
            Contract.Requires((arguments == null) || Contract.ForAll(arguments, args => args != null));

            // Copies the sequence once with ToList. Later changes to the caller's source do not
            // affect this observable, and a lazy source is enumerated only this one time.
            Arguments = new Collection<UAMonitoredItemArguments>(arguments.ToList());
        }

        #endregion

        // ----------------------------------------------------------------------
        #region Public properties

        /// <summary>
        /// Monitored item parameters.
        /// </summary>
        [Description("For each OPC monitored item, contains its OPC endpoint and node descriptors, and subscription and monitoring parameters.")]
        [NotNull]
        public Collection<UAMonitoredItemArguments> Arguments { get; private set; }

        #endregion

        // ----------------------------------------------------------------------
        #region IObservable<EasyUAMonitoredItemChangedEventArgs<TValue>> Members

        /// <summary>
        /// Subscribes an observer to receive change notifications for OPC monitored item.
        /// </summary>
        /// <param name="observer">
        /// The observer object.
        /// </param>
        /// <returns>
        /// A disposable object that can be used to unsubscribe the observer.
        /// </returns>
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [NotNull]
        [SuppressMessage("Microsoft.Reliability", "CA2000")]
        public IDisposable Subscribe([NotNull] IObserver<EasyUAMonitoredItemChangedEventArgs<TValue>> observer)
        {
            // Code contracts
            Contract.Requires(observer != null);

            // This select is lazy. Each monitored item gets a handler that forwards to this
            // particular observer, and the handlers are only materialized by ToArray below.
            var arguments = Arguments.Select(args => CreateMonitoredItemArguments(observer, args));

            EasyUAClient client = null;
            try
            {
                // The client must be assigned before the subscribe call so that the catch block
                // can return it if subscribing fails, including on a license failure inside
                // ObtainClient after the pool request.
                client = ObtainClient();
                // The returned handles are kept by the subscription object so that disposing it
                // can stop these items.
                var handles = client.SubscribeMultipleMonitoredItems(arguments.ToArray());

                // The subscription takes ownership of the client. On success the client is not
                // returned to the pool here.
                var subscription = new UAMonitoredItemSubscription<TValue>(this, client, observer, handles);

                return subscription;
            }
            catch (Exception)
            {
                // This releases all allocated resources
                if (client != null)
                {
                    // The client goes back to the pool, so a failed subscription leaves nothing
                    // allocated. The original exception is rethrown afterwards.
                    ReturnClient(client);
                }

                throw;
            }
        }

        #endregion

        /// <summary>
        /// Returns appropriate EasyUAMonitoredItemArguments object for a given UAMonitoredItemArguments object.
        /// </summary>
        /// <param name="observer">
        /// The observer that receives the change notifications.
        /// </param>
        /// <param name="monitoredItemArguments">
        /// The OPC monitored item arguments.
        /// </param>
        /// <returns>
        /// The EasyUAMonitoredItemArguments object.
        /// </returns>
        [NotNull]
        [SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures")]
        protected virtual EasyUAMonitoredItemArguments CreateMonitoredItemArguments(
            [NotNull] IObserver<EasyUAMonitoredItemChangedEventArgs<TValue>> observer,
            [NotNull] UAMonitoredItemArguments monitoredItemArguments)
        {
            // Code contracts
            Contract.Requires<ArgumentNullException>(observer != null, "observer");
            Contract.Requires<ArgumentNullException>(monitoredItemArguments != null, "monitoredItemArguments");

            // Only OnNext is forwarded. The sender argument is discarded, and the event args go to
            // the observer as they are.
            var arguments = new EasyUAMonitoredItemArguments<TValue>(
                (_, e) => observer.OnNext(e), monitoredItemArguments);

            return arguments;
        }

        // ----------------------------------------------------------------------
        #region Data persistence

        /// <summary>
        /// Determines whether the Arguments property should be serialized at design time.
        /// </summary>
        /// <returns>
        /// True if arguments should be serialized, false otherwise.
        /// </returns>
        protected bool ShouldSerializeArguments()
        {
            // An empty list is not serialized at design time.
            return Arguments.Count != 0;
        }

        #endregion
        // ----------------------------------------------------------------------
    }
}
