using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Security;
using System.Runtime.InteropServices;

using JetBrains.Annotations;

using BriviNex.BaseLib;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.UA.Internal;
using BriviNex.EasyOpc.UA.Engine;
using BriviNex.EasyOpc.UA.Services;

namespace BriviNex.EasyOpc.UA.Toolkit
{
#pragma warning disable 1591

    /// <summary>
    /// Smart UA session.
    /// </summary>
    /// <seealso cref="UASmartEngine"/>
    [SuppressMessage("Microsoft.Maintainability", "CA1501:AvoidExcessiveInheritance")]
    [ComVisible(false)]
    [SecuritySafeCritical]
    [CLSCompliant(false)]
    public class UASmartSession : UAEnhancedSession
    {
        /// <summary>
        /// Dictionary of smart subscriptions. The keys are the subscription parameters, the values are the corresponding smart subscriptions.
        /// </summary>
        [NotNull]
        private readonly Dictionary<UASubscriptionParameters, UASmartSubscription> _smartSubscriptionDictionary = new Dictionary<UASubscriptionParameters, UASmartSubscription>();

        /// <summary>
        /// Tick at which the current hold started, taken from Environment.TickCount; read together
        /// with _holdPeriod to decide whether the session is still held.
        /// </summary>
        private int _holdTick;
        /// <summary>
        /// Length of the current hold in milliseconds, measured from _holdTick.
        /// </summary>
        private int _holdPeriod;


        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="smartSessionDescriptor">The UA smart session descriptor.</param>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public UASmartSession([NotNull] UASmartSessionDescriptor smartSessionDescriptor) :
            base(smartSessionDescriptor.EndpointDescriptor)
        {
            // Check the arguments
            ContractUtils.RequiresNotNull(smartSessionDescriptor, nameof(smartSessionDescriptor));
            // Checked after the base constructor has already run with EndpointDescriptor, so this
            // contract states the rule rather than guarding the base call.
            Contract.Requires<ArgumentException>(smartSessionDescriptor.EndpointDescriptor != null, null, "smartSessionDescriptor.EndpointDescriptor != null");
        }

        /// <summary>
        /// Gets client monitored item parameters.
        /// </summary>
        [NotNull, InvalidValue(null, typeof(ArgumentNullException))]
        public UAClientMonitoredItemParameters ClientMonitoredItemParameters { get; set; }

        /// <summary>
        /// Gets client subscription parameters.
        /// </summary>
        [NotNull, InvalidValue(null, typeof(ArgumentNullException))]
        public UAClientSubscriptionParameters ClientSubscriptionParameters { get; set; }

        /// <summary>
        /// Gets the engine this object runs in. Only used for internal synchronization, do not use otherwise.
        /// </summary>
        [CanBeNull]
        public new UASmartEngine SmartEngine
        {
            [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            get;
            private set;
        }

        /// <summary>
        /// Gets the UA smart session descriptor.
        /// </summary>
        [NotNull, InvalidValue(null, typeof(ArgumentNullException))]
        public UASmartSessionDescriptor SmartSessionDescriptor { get; private set; }

        /// <summary>
        /// Smart session parameters.
        /// </summary>
        [NotNull, InvalidValue(null, typeof(ArgumentNullException))]
        public UASmartSessionParameters SmartSessionParameters
        {
            // Only states the postcondition that the getter never returns null; the returned
            // default is not a real value.
            get
            {
                ContractUtils.EnsuresNotNullResult<UASmartSessionParameters>();
                return default;

                // This is a stub for contract validation
            }
        }

        /// <summary>
        /// Releases the specified previously used smart subscription.
        /// </summary>
        /// <param name="smartSubscription">The smart subscription.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public void ReleaseSmartSubscription([NotNull] UASmartSubscription smartSubscription)
        {
            // Check the arguments
            ContractUtils.RequiresNotNull(smartSubscription, nameof(smartSubscription));
            // A subscription must have been requested at least once before it can be released, so
            // its usage count is at least 1. The null branch only keeps this clause from failing
            // when the line above already rejects null.
            Contract.Requires((smartSubscription == null) || (smartSubscription.UsageCount >= 1));

            // Note that Dispose() is not being called here
        }

        /// <summary>
        /// Gets a smart subscription with the specified subscription parameters.
        /// </summary>
        [NotNull]
        public UASmartSubscription RequestSmartSubscription([NotNull] UASubscriptionParameters subscriptionParameters)
        {
            // Check the argument
            ContractUtils.RequiresNotNull(subscriptionParameters, nameof(subscriptionParameters));
            // Promises callers a non-null subscription for any non-null parameters.
            ContractUtils.EnsuresNotNullResult<UASmartSubscription>();
            return default;

            // This is a stub for contract validation
        }

        // virtual methods

        /// <summary>
        /// Creates new client session parameters.
        /// </summary>
        /// <returns>The client session parameters.</returns>
        [NotNull]
        protected override UAClientSessionParameters CreateClientSessionParameters()
        {
                // Overrides must never return null session parameters.
                ContractUtils.EnsuresNotNullResult<UAClientSessionParameters>();
                return default;

                // This is a stub for contract validation
        }

        /// <summary>
        /// Creates a new smart subscription.
        /// </summary>
        /// <param name="subscriptionParameters">The subscription parameters.</param>
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        [NotNull]
        protected virtual UASmartSubscription NewSmartSubscription([NotNull] UASubscriptionParameters subscriptionParameters)
        {
            // Check the argument
            ContractUtils.RequiresNotNull(subscriptionParameters, nameof(subscriptionParameters));
            // Overrides must return a non-null subscription.
            ContractUtils.EnsuresNotNullResult<UASmartSubscription>();
            return default;

            // This is a stub for contract validation
        }

        /// <summary>
        /// Called when the underlying UA engine is going to be changed.
        /// </summary>
        /// <param name="oldValue">The old UA engine.</param>
        [SecuritySafeCritical]
        protected override void OnEngineChange([CanBeNull] UAEngine oldValue)
        {
            // The base class runs first so that Engine already holds the new value when it is read
            // below.
            base.OnEngineChange(oldValue);

            // The cast throws InvalidCastException if a non-null engine is not a UASmartEngine; a
            // null engine leaves SmartEngine null.
            SmartEngine = (UASmartEngine)Engine;
        }

        /// <summary>
        /// Setups client subscription.
        /// </summary>
        /// <param name="smartSubscription">The <see cref="UASmartSubscription"/>.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected virtual void SetupClientSubscription([NotNull] UASmartSubscription smartSubscription)
        {
            // Check the argument
            ContractUtils.RequiresNotNull(smartSubscription, nameof(smartSubscription));
        }

        /// <summary>
        /// Gets or sets the usage count of this smart session.
        /// </summary>
        public int UsageCount { get; set; }

        /// <summary>
        /// Extends the hold and never shortens a hold that is still running. Example: 3000 ms
        /// remain and HoldFor(1000) is called, so the hold restarts now with 3000 ms.
        /// </summary>
        internal void HoldFor(int period)
        {
            // The same tick is used for the held check and as the new start, so both see one
            // instant.
            var tick = Environment.TickCount;

            if (IsHeldAt(tick))
            {
                // Uses the tick helper instead of plain subtraction, since Environment.TickCount
                // wraps around about every 24.9 days.
                int remainingPeriod = TimePlus.TimeoutSince(_holdTick, _holdPeriod, tick);

                if (period < remainingPeriod)
                {
                    period = remainingPeriod;
                }
            }

            // The start moves to now even when the period was kept, so the stored period counts
            // from this tick.
            _holdTick = tick;
            _holdPeriod = period;
        }

        /// <summary>
        /// True while the interval from _holdTick has not run out at the given tick. Before the
        /// first HoldFor both fields are 0.
        /// </summary>
        internal bool IsHeldAt(int tickCount)
        {
            return !TimePlus.IsIntervalOver(_holdTick, _holdPeriod, tickCount);
        }

        [NotNull]
        private UASmartSubscription CreateSmartSubscription([NotNull] UASubscriptionParameters subscriptionParameters)
        {
            // Check the argument
            ContractUtils.RequiresNotNull(subscriptionParameters, nameof(subscriptionParameters));
            // Like the public request method, the private factory must not return null.
            ContractUtils.EnsuresNotNullResult<UASmartSubscription>();
            return default;

            // This is a stub for contract validation
        }

        [UsedImplicitly]
        [ContractInvariantMethod]
        private void ObjectInvariant()
        {
            // Holds for every instance, so the properties marked as never null must be set before
            // any public method returns.
            Contract.Invariant(_smartSubscriptionDictionary != null);
            Contract.Invariant(ClientMonitoredItemParameters != null);
            Contract.Invariant(ClientSubscriptionParameters != null);
            Contract.Invariant(SmartSessionDescriptor != null);
        }
    }

    /// <summary>
    /// Smart subscription.
    /// </summary>
    [ComVisible(false)]
    [SecuritySafeCritical]
    [CLSCompliant(false)]
    public class UASmartSubscription : UAEnhancedSubscription
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="subscriptionParameters">The subscription parameters.</param>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UASmartSubscription([NotNull] UASubscriptionParameters subscriptionParameters) :
            base(subscriptionParameters)
        {
            // Check the arguments
            ContractUtils.RequiresNotNull(subscriptionParameters, nameof(subscriptionParameters));
        }

        /// <summary>
        /// Gets client monitored item parameters.
        /// </summary>
        [NotNull]
        [InvalidValue(null, typeof(ArgumentNullException))]
        public UAClientMonitoredItemParameters ClientMonitoredItemParameters { get; set; }

        /// <summary>
        /// Gets the smart session this object belongs to.
        /// </summary>
        [CanBeNull]
        public new UASmartSession SmartSession
        {
            [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            get;
            private set;
        }

        /// <summary>
        /// Releases the specified previously used smart monitored item.
        /// </summary>
        /// <param name="monitoredItem">The UA monitored item.</param>
        public void ReleaseSmartMonitoredItem([NotNull] UAMonitoredItem monitoredItem)
        {
            // Check the arguments
            ContractUtils.RequiresNotNull(monitoredItem, nameof(monitoredItem));

            // Note that Dispose() is not being called here
        }

        /// <summary>
        /// Gets a smart monitored item with the specified string representation of the monitoring parameters.
        /// </summary>
        [NotNull]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public UASmartMonitoredItem RequestSmartMonitoredItem([NotNull] UAMonitoringEntry monitoringEntry, [NotNull] Func<UASmartMonitoredItem, object> createStateFunc)
        {
            // Check the arguments
            ContractUtils.RequiresNotNull(monitoringEntry, nameof(monitoringEntry));
            // Both the entry and the state factory must be present.
            ContractUtils.RequiresNotNull(createStateFunc, nameof(createStateFunc));
            ContractUtils.EnsuresNotNullResult<UASmartMonitoredItem>();
            return default;

            // This is a stub for contract validation
        }

        // virtual methods

        /// <summary>
        /// Called when the underlying UA session is going to be changed.
        /// </summary>
        /// <param name="oldValue">The old UA session.</param>
        [SecuritySafeCritical]
        protected override void OnSessionChange([CanBeNull] UASession oldValue)
        {
            // The base class updates Session first so that the cast below sees the new session.
            base.OnSessionChange(oldValue);

            // Throws InvalidCastException if a non-null session is not a UASmartSession.
            SmartSession = (UASmartSession)Session;
        }

        /// <summary>
        /// Setups the smart monitored item.
        /// </summary>
        /// <param name="smartMonitoredItem">The <see cref="UASmartMonitoredItem"/>.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected virtual void SetupSmartMonitoredItem([NotNull] UASmartMonitoredItem smartMonitoredItem)
        {
            // Check the argument
            ContractUtils.RequiresNotNull(smartMonitoredItem, nameof(smartMonitoredItem));
        }

        /// <summary>
        /// Gets or sets the usage count of this smart subscription.
        /// </summary>
        public int UsageCount { get; set; }

        [UsedImplicitly]
        [ContractInvariantMethod]
        private void ObjectInvariant()
        {
            // Must stay non-null after construction; setting it to null violates the contract.
            Contract.Invariant(ClientMonitoredItemParameters != null);
        }
    }

#pragma warning restore 1591
} // namespace BriviNex.EasyOpc.UA.Toolkit
