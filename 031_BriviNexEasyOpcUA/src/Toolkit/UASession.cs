using System;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading;
using JetBrains.Annotations;
using BriviNex.BaseLib.Collections.Generic.Extensions;
using BriviNex.BaseLib.Collections.ThreadSafe;

namespace BriviNex.EasyOpc.UA.Toolkit
{
    /// <summary>
    /// Represents a session with a server identified by <see cref="UAEndpointDescriptor"/>.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class UASession
    {
        /// <summary>
        /// The set of subscriptions belonging to this session.
        /// </summary>
        [NotNull]
        private readonly ThreadSafeSet<UASubscription> _subscriptions;

        /// <summary>
        /// Value of the associated <see cref="Engine"/> property.
        /// </summary>
        [CanBeNull]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private UAEngine _engineValue;

        #region Construction and destruction

        /// <summary>
        /// Constructs an instance of the class.
        /// </summary>
        /// <param name="endpointDescriptor">The descriptor of the endpoint.</param>
        public UASession([NotNull] UAEndpointDescriptor endpointDescriptor)
        {
            if ((object)endpointDescriptor is null)
                throw new ArgumentNullException(nameof(endpointDescriptor));
            _subscriptions = new ThreadSafeSet<UASubscription>();
            this.EndpointDescriptor = endpointDescriptor;
            // A private lock object rather than this, so outside code that locks the session
            // instance cannot block these critical sections.
            this.Serialize = new object();
        }

        #endregion

        #region Public non-static data

        /// <summary>
        /// Gets the descriptor of the endpoint specified when constructing the object.
        /// </summary>
        [NotNull]
        public UAEndpointDescriptor EndpointDescriptor { get; internal set; }

        /// <summary>
        /// Gets or sets an engine this session is associated with.
        /// </summary>
        [CanBeNull]
        public UAEngine Engine
        {
            get
            {
                return _engineValue;
            }
            internal set
            {
                // The override is called only when the reference actually changes; setting the
                // same engine again does nothing, and the old value (possibly null) is passed on.
                UAEngine oldEngine = _engineValue;
                _engineValue = value;
                if (_engineValue != oldEngine)
                    OnEngineChange(oldEngine);
            }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Adds a subscription to the session.
        /// </summary>
        /// <param name="subscription">The subscription.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public void AddSubscription([NotNull] UASubscription subscription)
        {
            if (subscription is null)
                throw new ArgumentNullException(nameof(subscription));
            lock (this.Serialize)
            {
                // A subscription belongs to at most one session; checking Session inside the lock
                // keeps two concurrent adds from both passing the check for the same subscription.
                if (subscription.Session is not null)
                    throw new ArgumentException(Resource1.UASession_AddSubscription_SubscriptionInSession, "subscription");
                // The set is updated before Session is assigned and before the override runs, so
                // AfterSubscriptionAdded sees the subscription already in place, still under the
                // lock.
                _subscriptions.AddNew(subscription);
                subscription.Session = this;
                AfterSubscriptionAdded(subscription);
            }
        }

        /// <summary>
        /// Searches the set of <see cref="UASubscription"/> objects for an object that matches
        /// the conditions defined by the specified predicate, and returns the first object
        /// if found; otherwise, returns <b>null</b>.
        /// </summary>
        /// <param name="predicate">The predicate that determines the conditions of the object to search for.</param>
        /// <returns>The first object that matches the specified condition.</returns> 
        [CanBeNull]
        public UASubscription FindSubscription([NotNull] Func<UASubscription, bool> predicate)
        {
            if (predicate is null)
                throw new ArgumentNullException(nameof(predicate));
            // The predicate runs over a snapshot taken without the Serialize lock, so it never
            // executes inside the lock, and a result may already have been removed by the time it
            // is returned.
            return _subscriptions.ToArray().FirstOrDefault(predicate);
        }

        /// <summary>
        /// Removes a subscription from the session.
        /// </summary>
        /// <param name="subscription">The subscription.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public void RemoveSubscription([NotNull] UASubscription subscription)
        {
            if (subscription is null)
                throw new ArgumentNullException(nameof(subscription));
            lock (this.Serialize)
            {
                // Only a subscription whose Session is this exact object may be removed; a
                // subscription that was never added, or was already removed, has a Session other
                // than this and is rejected.
                if (subscription.Session != this)
                    throw new ArgumentException(Resource1.UASession_RemoveSubscription_SubscriptionNotInSession, "subscription");
                try
                {
                    BeforeSubscriptionRemoved(subscription);
                }
                finally
                {
                    // Removal runs in finally so that the subscription leaves the set and loses
                    // its Session link even when the BeforeSubscriptionRemoved override throws;
                    // the exception still propagates afterwards.
                    _subscriptions.RemoveExisting(subscription);
                    subscription.Session = null;
                }
            }
        }

        #endregion

        #region Public *and protected* non-static data

        /// <summary>
        /// Gets a read-only collection with all subscriptions of this session.
        /// </summary>
        [NotNull]
        protected ReadOnlyCollection<UASubscription> SubscriptionSet
        {
            get
            {
                // Each read copies the set, so callers get a snapshot that later adds and removes
                // do not change.
                return new ReadOnlyCollection<UASubscription>(_subscriptions.ToList());
            }
        }

        #endregion

        #region Protected virtual methods

        /// <summary>
        /// Called after a subscription is added.
        /// </summary>
        /// <param name="subscription"></param>
        /// <remarks>
        /// Invoked inside a critical section locked by the value of the <see cref="Serialize"/> property.
        /// </remarks>
        protected virtual void AfterSubscriptionAdded([NotNull] UASubscription subscription)
        {
            if (subscription is null)
                throw new ArgumentNullException(nameof(subscription));
        }

        /// <summary>
        /// Called before a subscription is removed.
        /// </summary>
        /// <param name="subscription"></param>
        /// <remarks>
        /// Invoked inside a critical section locked by the value of the <see cref="Serialize"/> property.
        /// </remarks>
        protected virtual void BeforeSubscriptionRemoved([NotNull] UASubscription subscription)
        {
            if (subscription is null)
                throw new ArgumentNullException(nameof(subscription));
        }

        /// <summary>
        /// Called when the value of the <see cref="Engine"/> property changes.
        /// </summary>
        /// <param name="oldValue">Old value of the <see cref="Engine"/> property.</param>
        protected virtual void OnEngineChange([CanBeNull] UAEngine oldValue)
        {
        }

        #endregion

        #region Public non-static internal properties

        /// <summary>
        /// Gets the sync object used internally for locking.
        /// </summary>
        [NotNull]
        protected internal object Serialize { get; private set; }

        /// <summary>
        /// Returns <b>true</b> if the associated <see cref="Serialize"/> sync object is entered; otherwise returns <b>false</b>.
        /// </summary>
        [System.Diagnostics.Contracts.Pure]
        [JetBrains.Annotations.Pure]
        protected internal bool IsSerialized()
        {
            // Monitor.IsEntered reports only whether the calling thread holds the lock, not
            // whether another thread does.
            return Monitor.IsEntered(this.Serialize);
        }

        #endregion

    }
}
