using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;

using JetBrains.Annotations;

using BriviNex.BaseLib.Collections.Generic.Extensions;
using BriviNex.BaseLib.Collections.Generic.Utilities;
using BriviNex.BaseLib.Diagnostics;

namespace BriviNex.BaseLib.Connectivity.Point
{
    /// <summary>
    /// Represents an operation-initiating part of cumulative point subscriber functionality model.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1005:AvoidExcessiveParametersOnGenericTypes")]
    [ComVisible(false)]
    [CLSCompliant(true)]
    public abstract class CumulativePointSubscriber : PointActor, IPointSubscriber
    {
        #region Private Fields

        /// <summary>
        /// Handlers are not serialized with the object; a deserialized instance starts without
        /// subscribers to PointChanged.
        /// </summary>
        [NonSerialized]
        private EventHandler<PointChangedEventArgs> _pointChanged;

        /// <summary>
        /// Maps the handle given to callers to a wrapper holding the local handle from
        /// PerformSubscribes; the value is null while the subscribe is still deferred.
        /// </summary>
        [NotNull]
        private readonly HandleManager<Wrapper<int?>> _handleManager = new HandleManager<Wrapper<int?>>();

        /// <summary>
        /// This field is only used when this object is frozen.
        /// </summary>
        [CanBeNull]
        [SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures")]
        private Dictionary<int, SubscribeRecord> _subscribeDictionary;

        /// <summary>
        /// This field is only used when this object is frozen.
        /// </summary>
        [CanBeNull]
        private List<int> _unsubscribeList;

        #endregion

        #region Protected Methods

        /// <summary>
        /// Synchronously performs a sequence of <see cref="Subscribe"/> operations; to be implemented by descendants.
        /// </summary>
        /// <param name="subscribes">The sequence of subscribe specifications.</param>
        /// <returns>
        /// A new sequence, of the same size as <paramref name="subscribes"/>,
        /// containing local handles of the specified subscriptions.
        /// </returns>
        /// <exception cref="System.ArgumentNullException"><paramref name="subscribes"/> is <b>null</b> (<b>Nothing</b> in VisualBasic).</exception>
        [SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures")]
        [NotNull]
        protected abstract IEnumerable<int> PerformSubscribes([NotNull] IEnumerable<SubscribeRecord> subscribes);

        /// <summary>
        /// Synchronously un-subscribes a sequence of subscriptions; to be implemented by descendants.
        /// </summary>
        /// <param name="unsubscribes">The sequence of unsubscribe specifications.</param>
        /// <exception cref="System.ArgumentNullException"><paramref name="unsubscribes"/> is <b>null</b> (<b>Nothing</b> in VisualBasic).</exception>
        [SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures")]
        protected abstract void PerformUnsubscribes([NotNull] IEnumerable<int> unsubscribes);

        /// <summary>
        /// Called when freezing takes place.
        /// </summary>
        /// <remarks>
        /// <p>
        /// This method is never called if the object is already frozen.
        /// </p>
        /// </remarks>
        protected override void OnFreeze()
        {
            // Both collections live only while frozen; Subscribe and Unsubscribe use them without
            // null checks whenever IsFrozen is true.
            base.OnFreeze();
            this._subscribeDictionary = new Dictionary<int, SubscribeRecord>();
            this._unsubscribeList = new List<int>();
        }

        /// <summary>
        /// Called when thawing takes place.
        /// </summary>
        /// <remarks>
        /// <p>
        /// This method is never called if the object is not frozen.
        /// </p>
        /// </remarks>
        protected override void OnThaw()
        {
            // Unsubscribes go first so local handles freed by them are released before the batched
            // subscribes run.
            base.OnThaw();

            // We first unsubscribe
            this.PerformUnsubscribes(this._unsubscribeList);
            this._unsubscribeList = null;

            // We then perform subscribe sequence
            IEnumerable<int> localHandleSequence = this.PerformSubscribes(this._subscribeDictionary.Values);

            // Store the result to the _handleManager
            IEnumerator<int> enumerator = localHandleSequence.GetEnumerator();
            // Pairs results with keys by position, so PerformSubscribes must return exactly one
            // local handle per record, in the dictionary's value order; e.g. keys 7 and 9 with
            // results 101 and 102 set handle 7 to 101 and handle 9 to 102.
            foreach (int cumulativeHandle in this._subscribeDictionary.Keys)
            {
                Wrapper<int?> handleWrapper = this._handleManager.GetObject(cumulativeHandle);
                enumerator.MoveNext();
                handleWrapper.Wrapped = enumerator.Current;
            }
            // Cleared so no subscription is replayed on a later thaw.
            this._subscribeDictionary = null;
        }

        /// <summary>
        /// Raises the <see cref="PointChanged"/> event.
        /// </summary>
        /// <remarks>
        /// <p>
        /// The caller needs to specify the event arguments.
        /// </p>
        /// </remarks>
        protected void OnPointChanged([NotNull] PointChangedEventArgs e)
        {
            if (e == null) throw new ArgumentNullException("e");

            // Copied to a local first so a handler removed on another thread between the null
            // check and the call cannot make the invocation throw.
            var pointChanged = this._pointChanged;
            if (pointChanged != null) pointChanged(this, e);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Begins new subscription.
        /// </summary>
        /// <param name="state">An application-supplied state to include with the subscription.</param>
        /// <param name="point">The definition of the point to subscribe to.</param>
        /// <param name="parameters">The parameters specifying how to subscribe.</param>
        /// <param name="arguments">The arguments for the subscription.</param>
        /// <returns>The handle of the subscription, that will need to be specified when the subscription is deleted.</returns>
        /// <exception cref="System.ArgumentNullException">Some of the parameters is <b>null</b> (<b>Nothing</b> in VisualBasic).</exception>
        /// <seealso cref="Unsubscribe"/>
        public virtual int Subscribe(object state, object point, object parameters, object arguments)
        {
            if (point == null) throw new ArgumentNullException("point");
            if (parameters == null) throw new ArgumentNullException("parameters");
            if (arguments == null) throw new ArgumentNullException("arguments");

            var subscribeRecord = new SubscribeRecord(state, point, parameters, arguments);

            // Serialize guards the frozen check, the pending collections and the handle manager so
            // concurrent calls see a consistent state.
            lock (Serialize)
            {
                int handle;
                if (this.IsFrozen)
                {
                    // Freeze. Defer the operation. We not return handle of the operation; we use a different/dummy one.
                    handle = this._handleManager.AllocateHandle(new Wrapper<int?>(null));
                    // The handle is newly allocated, so adding it under a new key is expected to
                    // succeed.
                    this._subscribeDictionary.AddNew(handle, subscribeRecord);
                }
                else
                {
                    // Not frozen. Process operation immediately.
                    IEnumerable<int> localHandleSequence = this.PerformSubscribes(EnumerableUtilities.One(subscribeRecord));
                    // Single requires exactly one local handle for the one record passed in, and
                    // throws otherwise.
                    int localHandle = localHandleSequence.Single();
                    handle = this._handleManager.AllocateHandle(new Wrapper<int?>(localHandle));
                }
                return handle;
            }
        }

        /// <summary>
        /// Deletes the specified subscription.
        /// </summary>
        /// <param name="handle">The handle of the subscription to delete.</param>
        /// <exception cref="System.ArgumentException">The <paramref name="handle"/> is not a valid subscription handle for this subscriber.</exception>
        /// <seealso cref="Subscribe"/>
        public void Unsubscribe(int handle)
        {
            lock (Serialize)
            {
                Wrapper<int?> handleWrapper = this._handleManager.GetObject(handle);
                if (this.IsFrozen && this._subscribeDictionary.Remove(handle))
                {
                    // Deferred subscribe not yet performed; dropping it is enough.
                    this._handleManager.FreeExistingHandle(handle);
                    return;
                }
                // The following may look as an error, but in this case the error is on programmer's side;
                // nevertheless we use standard exception type
                int localHandle = handleWrapper.Wrapped.Value;
                if (this.IsFrozen)
                {
                    // Freeze. Defer the operation.
                    this._unsubscribeList.Add(localHandle);
                }
                else
                {
                    // Not frozen. Process operation immediately.
                    this.PerformUnsubscribes(EnumerableUtilities.One(localHandle));
                }

                // Deallocate the handle
                this._handleManager.FreeExistingHandle(handle);
            }            
        }

        /// <summary>
        /// Occurs when the specified point subscription changes.
        /// </summary>
        public event EventHandler<PointChangedEventArgs> PointChanged
        {
            add
            {
                // Lock-free add: retries until no other thread has changed the delegate between
                // the read and the compare-exchange.
                for (;;)
                {
                    EventHandler<PointChangedEventArgs> oldPointChanged = this._pointChanged;
                    EventHandler<PointChangedEventArgs> newPointChanged = (EventHandler<PointChangedEventArgs>)Delegate.Combine(oldPointChanged, value);
                    if (Interlocked.CompareExchange(ref this._pointChanged, newPointChanged, oldPointChanged)
                        == oldPointChanged) break;
                }
            }

            remove
            {
                // Lock-free remove, using the same retry pattern as add.
                for (;;)
                {
                    EventHandler<PointChangedEventArgs> oldPointChanged = this._pointChanged;
                    EventHandler<PointChangedEventArgs> newPointChanged = (EventHandler<PointChangedEventArgs>)Delegate.Remove(oldPointChanged, value);
                    if (Interlocked.CompareExchange(ref this._pointChanged, newPointChanged, oldPointChanged)
                        == oldPointChanged) break;
                }
            }
        }

        #endregion
    }
}
