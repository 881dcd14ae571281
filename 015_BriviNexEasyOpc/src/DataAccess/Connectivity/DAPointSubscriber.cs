using JetBrains.Annotations;

using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;

using BriviNex.BaseLib.Collections.Generic;
using BriviNex.BaseLib.Connectivity.Point;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.DataAccess.OperationModel;

namespace BriviNex.EasyOpc.DataAccess.Connectivity
{
    /// <summary>
    /// Serves as a point subscriber (<see cref="IPointSubscriber" />) for the OPC-DA specific type that is
    /// <see cref="DAItemPoint" />.
    /// </summary>
    /// <threadsafety static="true" instance="false" />
    /// <preliminary/>
    [Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [CLSCompliant(true)]
    [ComVisible(false)]
    public class DAPointSubscriber : CumulativePointSubscriber, IPointSubscriber
    {
        /// <summary>
        /// Constructor with parameter for setting a custom client.
        /// </summary>
        /// <param name="client">An instance of an OPC-DA client.
        /// Cannot be <c>null</c>.</param>
        public DAPointSubscriber([NotNull] IEasyDAClient client)
        {
            // The client is required because every subscribe, unsubscribe and change notification
            // goes through it.
            Contract.Requires<ArgumentNullException>(client != null, "client");

            this.Client = client;
            // Subscribing here means any item change raised by this client reaches this instance,
            // including changes for subscriptions made through other code sharing the client. The
            // handler holds this instance only weakly, so the client does not keep a dropped
            // subscriber alive, and the finalizer can run.
            _clientItemChangedHandler = WeakItemChangedHandler(new WeakReference(this));
            this.Client.ItemChanged += _clientItemChangedHandler;
        }

        ~DAPointSubscriber()
        {
            // The finalizer detaches the handler from the client.
            this.Client.ItemChanged -= _clientItemChangedHandler;
        }

        /// <summary>
        /// The handler attached to the client's <see cref="IEasyDAClient.ItemChanged"/> event.
        /// </summary>
        private readonly EasyDAItemChangedEventHandler _clientItemChangedHandler;

        /// <summary>
        /// Makes a handler that passes the client's item changes to the subscriber while it is alive.
        /// </summary>
        [NotNull]
        private static EasyDAItemChangedEventHandler WeakItemChangedHandler([NotNull] WeakReference weakSubscriber)
        {
            return (sender, e) =>
            {
                var subscriber = (DAPointSubscriber)weakSubscriber.Target;
                if (subscriber != null)
                    subscriber.ClientOnItemChanged(sender, e);
            };
        }

        /// <summary>
        /// Refer to <see cref="IEasyActor.Client" /> for more information.
        /// </summary>
        [NotNull]
        public IEasyDAClient Client { get; private set; }

        /// <summary>
        /// Strongly-typed variant of <see cref="IPointActor.Act" />.
        /// </summary>
        public int Subscribe([CanBeNull] object state, [NotNull] DAItemPoint itemPoint,
                    [NotNull] DAItemPointSubscribeParameters itemPointSubscribeParameters,
                    [NotNull] DAItemPointSubscribeArguments itemPointSubscribeArguments)
        {
            // These checks fire on the strongly-typed path before the call is routed through the
            // interface, which repeats them on the object-typed arguments.
            Contract.Requires<ArgumentNullException>(itemPoint != null, "itemPoint");
            Contract.Requires<ArgumentNullException>(itemPointSubscribeParameters != null, "itemPointSubscribeParameters");
            Contract.Requires<ArgumentNullException>(itemPointSubscribeArguments != null, "itemPointSubscribeArguments");

            // Routing through the interface makes both entry points share the type check and the
            // base bookkeeping.
            return ((IPointSubscriber) this).Subscribe(state, itemPoint, itemPointSubscribeParameters, itemPointSubscribeArguments);
        }


        /// <summary>
        /// Refer to <see cref="IPointSubscriber.Subscribe" /> for more information.
        /// </summary>
        /// <exception cref="NotSupportedException">
        /// The type of the <paramref name="point" /> argument is such that the point cannot be handled by the point actor.
        /// </exception>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        int IPointSubscriber.Subscribe(object state, object point, object parameters, object arguments)
        {
            // Null checks come before the type test so that a null point reports
            // ArgumentNullException rather than NotSupportedException.
            Contract.Requires<ArgumentNullException>(point != null, "point");
            Contract.Requires<ArgumentNullException>(parameters != null, "parameters");
            Contract.Requires<ArgumentNullException>(arguments != null, "arguments");

            // Only DAItemPoint is accepted here, so the casts in PerformSubscribes and
            // ClientOnItemChanged can assume this type for points that came through this method.
            if (!(point is DAItemPoint))
                throw new NotSupportedException(String.Format(CultureInfo.CurrentCulture, "The OPC-DA point subscriber does not support subscribing to a point of type \"{0}\".", point.GetType()));

            // The base class records the request; the actual client call happens later in
            // PerformSubscribes, possibly batched with other requests.
            return base.Subscribe(state, point, parameters, arguments);
        }


        /// <summary>
        /// An event delegate that notifies that an item has changed.
        /// </summary>
        [field: NonSerialized]
        public event EventHandler<PointChangedEventArgs<DAItemPoint, DAItemPointSubscribeParameters, DAItemPointSubscribeArguments>>
            PointChanged;

        /// <summary>
        /// Carries out multiple operations in a single call, as part of an asynchronous operation.
        /// </summary>
        /// <param name="subscribes">An enumeration of operation data, for each operation to carry out.
        /// Cannot be <c>null</c>.</param>
        /// <exception cref="ArgumentNullException">
        /// <paramref name="subscribes" /> is <c>null</c>.
        /// </exception>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected override IEnumerable<int> PerformSubscribes(
            IEnumerable<SubscribeRecord> subscribes)
        {
            // An empty enumeration still results in one client call with an empty array.
            Contract.Requires<ArgumentNullException>(subscribes != null, "subscribes");

            List<EasyDAItemSubscriptionArguments> easyDAItemSubscriptionArgumentsList =
                new List<EasyDAItemSubscriptionArguments>();

            foreach (SubscribeRecord subscribeRecord in subscribes)
            {
                // The cast relies on the type check in the interface Subscribe; a record added by
                // other means with another point type throws InvalidCastException here.
                DAItemPoint itemPoint = (DAItemPoint)subscribeRecord.Point;
                DAItemPointSubscribeParameters itemPointSubscriptionParameters =
                    (DAItemPointSubscribeParameters)subscribeRecord.Parameters;

                // The subscribe record, paired with this subscriber, is passed as the state so
                // ClientOnItemChanged can map each server notification back to its point,
                // parameters and arguments.
                EasyDAItemSubscriptionArguments easyDAItemSubscriptionArguments = new EasyDAItemSubscriptionArguments(
                    itemPoint.ServerDescriptor,
                    itemPoint.ItemDescriptor,
                    itemPointSubscriptionParameters,
                    Tuple.Create(this, subscribeRecord));

                easyDAItemSubscriptionArgumentsList.Add(easyDAItemSubscriptionArguments);
            }

            EasyDAItemSubscriptionArguments[] easyDAItemSubscriptionArgumentsArray =
                easyDAItemSubscriptionArgumentsList.ToArray();

            // The returned ids are expected in the same order as the input array, one per record,
            // since the base pairs them with the records by position.
            int[] subscriptionIds = this.Client.SubscribeMultipleItems(easyDAItemSubscriptionArgumentsArray);

            return subscriptionIds;
        }


        /// <summary>
        /// Carries out multiple operations in a single call, as part of an asynchronous operation.
        /// </summary>
        /// <param name="unsubscribes">An enumeration of operation data, for each operation to carry out.
        /// Cannot be <c>null</c>.</param>
        /// <exception cref="ArgumentNullException"><paramref name="unsubscribes" /> is <c>null</c>.</exception>
        protected override void PerformUnsubscribes(
            IEnumerable<int> unsubscribes)
        {
            Contract.Requires<ArgumentNullException>(unsubscribes != null, "unsubscribes");

            // The ids are materialized once so the enumeration is not evaluated lazily inside the
            // client call.
            List<int> subscriptionIds = unsubscribes.ToList();

            this.Client.UnsubscribeMultipleItems(subscriptionIds);
        }


        /// <summary>
        /// Raises the <see cref="PointChanged" /> event.
        /// </summary>
        /// <param name="easyDAItemChangedEventArgs">The event data.</param>
        private void ClientOnItemChanged([NotNull] object sender,
            [NotNull] EasyDAItemChangedEventArgs easyDAItemChangedEventArgs)
        {
            // The state is the subscriber and SubscribeRecord pair set in PerformSubscribes; a
            // notification made by other code or another subscriber is ignored here.
            var ownedRecord = easyDAItemChangedEventArgs.Arguments.State as Tuple<DAPointSubscriber, SubscribeRecord>;
            if (ownedRecord == null || !ReferenceEquals(ownedRecord.Item1, this))
                return;
            SubscribeRecord subscribeRecord = ownedRecord.Item2;
            DAItemPointSubscribeArguments itemPointSubscribeArguments =
                (DAItemPointSubscribeArguments)subscribeRecord.Arguments;
            // The same arguments object is reused and overwritten on every change, so handlers
            // that keep it will see later values.
            itemPointSubscribeArguments.Assign(easyDAItemChangedEventArgs);

            PointChangedEventArgs<DAItemPoint, DAItemPointSubscribeParameters, DAItemPointSubscribeArguments>
                pointChangedEventArgs = new PointChangedEventArgs<DAItemPoint, DAItemPointSubscribeParameters, DAItemPointSubscribeArguments>(
                    subscribeRecord.State,
                    (DAItemPoint)subscribeRecord.Point,
                    (DAItemPointSubscribeParameters)subscribeRecord.Parameters,
                    itemPointSubscribeArguments);

            // Raising through OnPointChanged notifies both the base untyped event and the typed
            // PointChanged event.
            OnPointChanged(pointChangedEventArgs);
        }


        /// <summary>
        /// Raises the <see cref="PointChanged" /> event.
        /// </summary>
        /// <param name="e">The event data.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected void OnPointChanged([NotNull] PointChangedEventArgs<DAItemPoint, DAItemPointSubscribeParameters, DAItemPointSubscribeArguments> e)
        {
            // The base untyped event is raised before the typed one, so untyped handlers always
            // run first for each change.
            Contract.Requires<ArgumentNullException>(e != null, "e");

            base.OnPointChanged(new PointChangedEventArgs(e.State, e.Point, e.Parameters, e.Arguments));

            // Copying the delegate to a local avoids a null reference if the last handler is
            // removed between the check and the call.
            var handler = PointChanged;
            if (handler != null)
                handler(this, e);
        }
    }
}
