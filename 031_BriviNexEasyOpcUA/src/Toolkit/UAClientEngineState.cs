/*
 * Binds the retry logic of LockingRetriableState to a single client engine. The delay before the
 * next attempt comes from the engine's parameters. On failure the engine is disconnected first,
 * then the base class handles the failure, then the planned reconnection is logged.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using JetBrains.Annotations;
using BriviNex.BaseLib.Algorithms;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.UA.Toolkit.Diagnostics;

namespace BriviNex.EasyOpc.UA.Toolkit
{
    [System.Runtime.InteropServices.ComVisible(false)]
    [CLSCompliant(false)]
    [InheritTesters(false)]
    public class UAClientEngineState : LockingRetriableState
    {
        public UAClientEngineState([NotNull] UAClientEngineBase clientEngine)
        {
            System.Diagnostics.Contracts.Contract.Requires<ArgumentNullException>(clientEngine != null, "clientEngine");

            ClientEngine = clientEngine;
        }

        [NotNull]
        public UAClientEngineBase ClientEngine { get; private set; }

        protected override int DetermineRetrialDelay(Exception exception)
        {
            System.Diagnostics.Contracts.Contract.Requires<ArgumentNullException>(exception != null, "exception");

            // Every exception gets the same delay. The parameters are read on each call, so a
            // changed RetrialDelay takes effect for the next failure.
            return ClientEngine.ClientEngineParameters.RetrialDelay;
        }

        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        protected override void Failed(Exception exception)
        {
            System.Diagnostics.Contracts.Contract.Requires<ArgumentNullException>(exception != null, "exception");

            // The engine is disconnected before base.Failed runs.
            ClientEngine.DisconnectWait();

            base.Failed(exception);
            // This event must follow base.Failed, because it reports FailureTick and RetrialDelay
            // as they stand after base.Failed has run.
            UAEngineEventSource.Log.EngineReconnectionPlan(FailureTick, RetrialDelay);
        }
    }
}
