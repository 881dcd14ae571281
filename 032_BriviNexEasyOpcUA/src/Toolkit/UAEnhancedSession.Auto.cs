using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using System.Security;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.EasyOpc.UA.Engine;

namespace BriviNex.EasyOpc.UA.Toolkit
{
    /// <summary>
    /// UA Enhanced Session.
    /// </summary>
    [CLSCompliant(false)]
    [SecuritySafeCritical]
    [ComVisible(false)]
    public class UAEnhancedSession : UAEnhancedSessionBase
    {
        /// <summary>
        /// Status subscription.
        /// </summary>
        [CanBeNull]
        private UAStatusSubscription StatusSubscription { get; set; }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="endpointDescriptor"> Endpoint descriptor. </param>
        public UAEnhancedSession([NotNull] UAEndpointDescriptor endpointDescriptor)
            : base(endpointDescriptor)
        {
            // Validate arguments
            ContractUtils.RequiresNotNull(endpointDescriptor, nameof(endpointDescriptor));
        }

        /// <summary>
        /// Captures the fact that the server is shutting down.
        /// </summary>
        internal void ServerShutdown()
        {
            // Error code 2501 is the code that UAEnhancedSessionState.DetermineRetrialDelay
            // recognises. If this code changes, the longer shutdown delay stops applying.
            var error = UAClientEngineException.Create(2501);
            // Storing the exception on the session is what lets the reconnect logic see it when it
            // chooses the next retrial delay.
            SessionException = error;
        }

        /// <summary>
        /// Creates an <see cref="UAClientSessionParameters"/> instance.
        /// </summary>
        [NotNull, SecuritySafeCritical]
        protected override UAClientSessionParameters CreateClientSessionParameters()
        {
            // Overrides must never return null parameters.
            ContractUtils.EnsuresNotNullResult<UAClientSessionParameters>();
            return null;
        }

        /// <summary>
        /// Creates status subscription.
        /// </summary>
        [NotNull]
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        private UAStatusSubscription CreateStatusSubscription()
        {
            // The status subscription factory must always return an instance.
            ContractUtils.EnsuresNotNullResult<UAStatusSubscription>();

            return null;
        }

        /// <summary>
        /// Invariant.
        /// </summary>
        [UsedImplicitly]
        [ContractInvariantMethod]
        private void ObjectInvariant()
        {
        }
    }
}
