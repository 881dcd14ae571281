using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.UA.Engine;

namespace BriviNex.EasyOpc.UA.Toolkit
{
    /// <summary>
    /// Hierarchical client session state.
    /// </summary>
    [InheritTesters(false)]
    [CLSCompliant(false)]
    [ComVisible(false)]
    public class UAEnhancedSessionState : UAClientSessionState
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public UAEnhancedSessionState([NotNull] UAEnhancedSessionBase enhancedSession)
            : base(enhancedSession)
        {
            // Validate arguments
            ContractUtils.RequiresNotNull(enhancedSession, nameof(enhancedSession));
        }

        /// <summary>
        /// The enhanced session.
        /// </summary>
        [NotNull]
        protected UAEnhancedSessionBase EnhancedSession
        {
            // The getter never returns null, so DetermineRetrialDelay can read the session
            // parameters without a null check.
            get { ContractUtils.EnsuresNotNullResult<UAEnhancedSessionBase>(); return default; }
        }

        /// <summary>
        /// Determines the reconnection delay to use based on the last exception.
        /// </summary>
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        protected override int DetermineRetrialDelay(Exception exception)
        {
            // Only client engine exceptions carry an ErrorCode. Any other exception, including
            // null, falls through to the base delay.
            if (exception is UAClientEngineException uaClientEngineException)
            {
                // Any code not listed here keeps the base delay, so a new case changes reconnect
                // timing for that error.
                switch (uaClientEngineException.ErrorCode)
                {
                    // Note: We shall only add codes here after discussion to avoid flooding the connection.
                    case 2501:
                        // After a server shutdown (code 2501), the session waits the configured
                        // ServerShutdownRetrialDelay instead of the usual delay.
                        return EnhancedSession.EnhancedSessionParameters.ServerShutdownRetrialDelay;
                }
            }

            // This is the fallback for every other exception or code.
            return base.DetermineRetrialDelay(exception);
        }
    }
}
