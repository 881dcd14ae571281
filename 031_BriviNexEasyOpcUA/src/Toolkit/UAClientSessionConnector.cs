using System;
using System.Diagnostics.Contracts;

namespace BriviNex.EasyOpc.UA.Toolkit
{
    // ------------------------------------------------------------------------
    // Class: UAClientSessionConnector
    // ------------------------------------------------------------------------

    internal class UAClientSessionConnector : BaseLib.Threading.SessionConnector
    {
        /// <summary>
        /// A connector that connects and disconnects the given client session; the result of each connect
        /// becomes the session exception.
        /// </summary>
        public UAClientSessionConnector([JetBrains.Annotations.NotNull] UAClientSessionBase clientSession)
            : base(clientSession.Connect, clientSession.Disconnect, exception => clientSession.SessionException = exception)
        {
        }

        /// <summary>
        /// Routes each connection step through the engine's guarded operation, so session
        /// connection work shares the engine's guard instead of running the action directly.
        /// </summary>
        protected override void PerformOperation(string name, Action action)
        {
            Contract.Requires<ArgumentNullException>(name != null, "name");
            Contract.Requires<ArgumentNullException>(action != null, "action");

            UAEngineBase.PerformGuardedOperation(name, action);
        }
    }
}
