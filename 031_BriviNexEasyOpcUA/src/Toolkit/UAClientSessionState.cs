/*
 * Ties a retriable locking state to one client session. The base state locks on the session's
 * Serialize object, and the retry delay comes from the session's parameters. On failure the
 * session is first closed, waiting without a time limit, before the base records the failure and a
 * reconnection plan is logged for the endpoint URL.
 */
using System;
using System.Diagnostics.Contracts;

namespace BriviNex.EasyOpc.UA.Toolkit
{
    // ------------------------------------------------------------------------
    // Class: UAClientSessionState
    // ------------------------------------------------------------------------

    [System.Runtime.InteropServices.ComVisible(false)]
    [CLSCompliant(false)]
    [BaseLib.Testing.InheritTestersAttribute(false)]
    public class UAClientSessionState : BaseLib.Algorithms.LockingRetriableState
    {
        // -- Constructor --

        public UAClientSessionState([JetBrains.Annotations.NotNull] UAClientSessionBase clientSession)
            : base(clientSession.Serialize)
        {
            // Kept so the overrides below can reach the session's parameters, its endpoint and its
            // disconnect call.
            ClientSession = clientSession;
        }


        // -- Properties --


        // -> ClientSession

        [JetBrains.Annotations.NotNull]
        public UAClientSessionBase ClientSession { get; private set; }


        // -- Methods --

        // -> DetermineRetrialDelay

        protected override int DetermineRetrialDelay(Exception exception)
        {
            Contract.Requires<ArgumentNullException>(exception != null, "exception");

            // The same configured delay is returned for every exception; the exception is only
            // checked for null.
            return ClientSession.ClientSessionParameters.RetrialDelay;
        }


        // -> Failed

        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        protected override void Failed(Exception exception)
        {
            Contract.Requires<ArgumentNullException>(exception != null, "exception");

            // Make sure the session is completely closed, just in case the server is still available
            // at the current endpoint.

            ClientSession.DisconnectWait(System.Threading.Timeout.Infinite);

            // Reached only once DisconnectWait has returned, so the base failure handling runs
            // after the close attempt has finished.
            base.Failed(exception);

            // Logged after base.Failed, so FailureTick and RetrialDelay are read once the base
            // handling of this failure is complete.
            Diagnostics.UAEngineEventSource.Log.SessionReconnectionPlan(ClientSession.EndpointDescriptor.UrlString,
                this.FailureTick, this.RetrialDelay);
        }
    }
}
