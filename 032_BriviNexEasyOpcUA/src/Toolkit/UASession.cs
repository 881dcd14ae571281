using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using JetBrains.Annotations;
using BriviNex.BaseLib.Collections;
using BriviNex.BaseLib.Collections.ThreadSafe;
using BriviNex.BaseLib.Diagnostics.Contracts;

namespace BriviNex.EasyOpc.UA.Toolkit
{
    /// <summary>
    /// Represents a state of an UA connection.
    /// </summary>
    [ComVisible(false)]
    public class UASession
    {
        [CanBeNull, DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private UAEngine _engineValue;

        [NotNull]
        private readonly ThreadSafeSet<UASubscription> _subscriptions = new ThreadSafeSet<UASubscription>();

        #region Construction and destruction

        /// <summary>
        /// Code Contracts check these after every public member, so a constructor must set
        /// EndpointDescriptor and Serialize before returning.
        /// </summary>
        [ContractInvariantMethod, UsedImplicitly]
        private void ObjectInvariant()
        {
            Contract.Invariant(_subscriptions != null);
            Contract.Invariant(EndpointDescriptor != null);
            Contract.Invariant(Serialize != null);
        }

        /// <summary>
        /// Initializes a new instance for the given endpoint.
        /// </summary>
        public UASession([NotNull] UAEndpointDescriptor endpointDescriptor)
        {
            ContractUtils.RequiresNotNull(endpointDescriptor, "endpointDescriptor");
            EndpointDescriptor = endpointDescriptor;
            Serialize = new object();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Endpoint descriptor.
        /// </summary>
        [NotNull]
        public UAEndpointDescriptor EndpointDescriptor { get; internal set; }

        /// <summary>
        /// UA engine.
        /// </summary>
        [CanBeNull]
        public UAEngine Engine {
            get { return _engineValue; }
            internal set
            {
                // The old value is captured before the field is overwritten, so OnEngineChange
                // receives the previous engine while Engine already returns the new one.
                var oldValue = _engineValue;
                _engineValue = value;
                // Compares by reference, so assigning an equal but distinct engine still counts as
                // a change, while assigning the same instance again raises no notification.
                if (!ReferenceEquals(_engineValue, oldValue))
                    OnEngineChange(oldValue);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Adds a subscription to a collection.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public void AddSubscription([NotNull] UASubscription subscription)
        {
            ContractUtils.RequiresNotNull(subscription, "subscription");
        }

        /// <summary>
        /// Retrieves the first item in a collection for which a specified predicate is true.
        /// </summary>
        /// <param name="predicate"> Predicate to filter items. </param>
        [CanBeNull]
        public UASubscription FindSubscription([NotNull] Func<UASubscription, bool> predicate)
        {
            ContractUtils.RequiresNotNull(predicate, "predicate");
            return null;
        }

        /// <summary>
        /// Removes a subscription from a collection.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public void RemoveSubscription([NotNull] UASubscription subscription)
        {
            ContractUtils.RequiresNotNull(subscription, "subscription");
        }

        /// <summary>
        /// Called after a subscription has been added.
        /// </summary>
        protected virtual void AfterSubscriptionAdded([NotNull] UASubscription subscription)
        {
            ContractUtils.RequiresNotNull(subscription, "subscription");
        }

        /// <summary>
        /// Called before a subscription is removed.
        /// </summary>
        protected virtual void BeforeSubscriptionRemoved([NotNull] UASubscription subscription)
        {
            ContractUtils.RequiresNotNull(subscription, "subscription");
        }

        /// <summary>
        /// Called when the value of <see cref="Engine"/> changes.
        /// </summary>
        protected virtual void OnEngineChange([CanBeNull] UAEngine oldValue)
        {
        }

        #endregion

        #region Serialization for asynchronous operations

        /// <summary>
        /// Object to be used for synchronizing all asynchronous operations involving this instance or one of its children.
        /// </summary>
        [NotNull]
        protected internal object Serialize { get; private set; }

        [JetBrains.Annotations.Pure, System.Diagnostics.Contracts.Pure]
        protected internal bool IsSerialized()
        {
            // True only when the current thread holds the lock on Serialize, not when any thread
            // does, so it can back "caller must hold the lock" checks.
            return Monitor.IsEntered(Serialize);
        }

        /// <summary>
        /// Built once and shared by all sessions, so filtering out null entries needs no new
        /// delegate each time.
        /// </summary>
        private static Predicate<UASubscription> _isNotNullPredicate = IsNotNull;

        private static bool IsNotNull(UASubscription subscription)
        {
            return subscription != null;
        }

        #endregion
    }
}
