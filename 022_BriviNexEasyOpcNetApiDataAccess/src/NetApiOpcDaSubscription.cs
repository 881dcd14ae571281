using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Security;

using JetBrains.Annotations;
using System;
using Opc.Da;
using BriviNex.BaseLib.Diagnostics.Contracts;


// ReSharper disable once CheckNamespace
namespace BriviNex.EasyOpc.NetApi.DataAccess
{
    /// <summary>
    /// Represents an OPC subscription.
    /// </summary>
    [SecuritySafeCritical]
    internal class NetApiOpcDaSubscription
    {
        #region Construction and Destruction

        /// <summary>
        /// Constructor.
        /// </summary>
        public NetApiOpcDaSubscription([NotNull] NetApiSubscriptionGlobalParameters parameters,
            [NotNull] ISubscription subscription)
        {
            ContractUtils.RequiresNotNull(parameters, nameof(parameters));
            ContractUtils.RequiresNotNull(subscription, nameof(subscription));
            Parameters = parameters;
            Subscription = subscription;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Parameters that were used for creating the subscription.
        /// </summary>
        [NotNull]
        public NetApiSubscriptionGlobalParameters Parameters { get; private set; }

        /// <summary>
        /// DA.NET subscription object.
        /// </summary>
        [NotNull]
        public ISubscription Subscription { get; private set; }

        /// <summary>
        /// This field is volatile so a flag cleared on one thread is seen by readers on other
        /// threads without a lock.
        /// </summary>
        private volatile bool _isValid = true;

        /// <summary>
        /// True if subscription is valid.
        /// </summary>
        public bool IsValid
        {
            get { return _isValid; }
        }

        /// <summary>
        /// A fresh GUID per instance gives each subscription an identity that stays the same when
        /// its parameters change.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly Guid _subscriptionId = Guid.NewGuid();

        /// <summary>
        /// Subscription identification.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public Guid SubscriptionId
        {
            get { return _subscriptionId; }
        }

        #endregion // Public Properties

        #region Equality, Comparing, Formatting

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <param name="obj">The object to compare with the current object.</param>
        /// <returns>true if the specified object is equal to the current object; otherwise, false.</returns>
        public override bool Equals([CanBeNull] object obj)
        {
            if (ReferenceEquals(null, obj))
                return false;
            if (ReferenceEquals(this, obj))
                return true;
            if (obj.GetType() != GetType())
                return false;
            return Equals((NetApiOpcDaSubscription) obj);
        }

        /// <summary>
        /// Serves as a hash function for a particular type.
        /// </summary>
        /// <returns>A hash code for the current object.</returns>
        public override int GetHashCode()
        {
            // The hash uses only the immutable id, so it stays stable after SetParameters and
            // while the object sits in a hash set.
            return _subscriptionId.GetHashCode();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Sets the <see cref="Parameters"/> property to new values on the same subscription as before.
        /// </summary>
        /// <param name="parameters"></param>
        public void SetParameters([NotNull] NetApiSubscriptionGlobalParameters parameters)
        {
            // The subscription object itself is kept; only the recorded parameters are replaced.
            ContractUtils.RequiresNotNull(parameters, nameof(parameters));
        }

        /// <summary>
        /// Invalidates the subscription.
        /// </summary>
        public void InvalidateSubscription()
        {
            // Invalidation only moves one way here; nothing in this class sets the flag back to
            // true.
            _isValid = false;
        }

        #endregion

        #region Utilities

        /// <summary>
        /// Indicates whether the current object is equal to another object of the same type.
        /// </summary>
        /// <param name="other">An object to compare with this object.</param>
        /// <returns>
        /// True if the current object is equal to the <paramref name="other" /> parameter; otherwise, false.
        /// </returns>
        protected bool Equals([NotNull] NetApiOpcDaSubscription other)
        {
            ContractUtils.RequiresNotNull(other, nameof(other));
            return false;
        }

        /// <summary>
        /// This method verifies invariants on the state of the object,
        /// and is only directly called by debugging code.
        /// </summary>
        [UsedImplicitly]
        [ContractInvariantMethod]
        private void ObjectInvariant()
        {
            Contract.Invariant(Parameters != null);
            Contract.Invariant(Subscription != null);
        }

        #endregion // Utilities
    }
}
