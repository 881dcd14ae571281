using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Security;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.EasyOpc.UA.Toolkit.Diagnostics;

namespace BriviNex.EasyOpc.UA.Toolkit
{
    /// <summary>
    /// UA subscription with the special capability to monitor the status of the OPC server.
    /// </summary>
    [SecuritySafeCritical]
    internal class UAStatusSubscription : UAEnhancedSubscription
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private UAServerState _state = default(UAServerState);

        /// <summary>
        /// Initializes a new instance of the <see cref="UAStatusSubscription"/> class.
        /// </summary>
        /// <param name="subscriptionParameters">The parameter for subscription.</param>
        /// <param name="samplingInterval">The sampling interval.</param>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UAStatusSubscription([NotNull] UASubscriptionParameters subscriptionParameters, int samplingInterval)
            : base(subscriptionParameters)
        {
            // The base constructor has already received the parameters by the time this check
            // runs.
            ContractUtils.RequiresNotNull(subscriptionParameters, nameof(subscriptionParameters));
            // The sampling interval is only checked here and is not stored.
            Contract.Requires<ArgumentOutOfRangeException>(UAUtilities.IsValidSamplingInterval(samplingInterval));
        }

        /// <summary>
        /// Called after the <see cref="UAEnhancedSubscription.SubscriptionException"/> property value has changed.
        /// </summary>
        /// <remarks>This method is invoked after any internal processing that occurs
        /// when the <see cref="UAEnhancedSubscription.SubscriptionException"/> property value has changed.</remarks>
        /// <param name="oldValue">The old property value.</param>
        protected override void OnSubscriptionExceptionChange(Exception oldValue)
        {
            base.OnSubscriptionExceptionChange(oldValue);

            if (SubscriptionException != null)
            {
                // Read before the counter so the URL is taken from the session whose failure is
                // being recorded.
                string endpointUrl = ClientSession.EndpointDescriptor.UrlString;
                // The counter lives on the session, so repeated failures across subscription
                // restarts on one session are logged only once.
                var count = ClientSession.Counters.Increment("StatusSubscriptionFailure");
                // Only the first failure is logged.
                if (count <= 1)
                    UAEngineEventSource.Log.StatusSubscriptionFailure(endpointUrl, SubscriptionException.Message);
            }
        }

        /// <summary>
        /// Gets or sets the state monitored item.
        /// </summary>
        /// <value>The state monitored item.</value>
        [NotNull]
        private UAClientMonitoredItem StateMonitoredItem { get; set; }

        /// <summary>
        /// Gets or sets the current server state.
        /// </summary>
        /// <value>The server state.</value>
        private UAServerState State
        {
            get { return _state; }
            set
            {
                // Setting the same state again raises no change notification.
                if (value == _state)
                    return;
                var oldValue = _state;
                _state = value;
                // Called after the field is updated, so the handler sees the new State and
                // receives the previous one.
                OnServerStateChange(oldValue);
            }
        }

        [ContractInvariantMethod, UsedImplicitly]
        private void ObjectInvariant()
        {
            Contract.Invariant(StateMonitoredItem != null);
        }

        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "oldValue")]
        private void OnServerStateChange(UAServerState oldValue)
        {
            // Holds because the setter returns early when the value is unchanged.
            Contract.Requires<InvalidOperationException>(State != oldValue);
        }
    }
}
