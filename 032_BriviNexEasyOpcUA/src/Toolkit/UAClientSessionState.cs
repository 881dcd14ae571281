using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Algorithms;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.UA.Toolkit.Diagnostics;

namespace BriviNex.EasyOpc.UA.Toolkit
{
    #region // UAClientSessionState

    /// <summary>
    ///     An internal class used in the UA Engine extension methods and classes.
    /// </summary>
    // ReSharper disable once RedundantNameQualifier
    [InheritTesters(false), CLSCompliant(false), ComVisible(false)]
    public class UAClientSessionState : LockingRetriableState
    {
        #region Constructor

        /// <summary>
        ///     Creates an instance of the <see cref="UAClientSessionState" /> class.
        /// </summary>
        /// <param name="clientSession">
        ///     The UA client session which becomes a part of the state class.
        /// </param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public UAClientSessionState([NotNull] UAClientSessionBase clientSession)
            : base(clientSession.Serialize)
        {
            // The base constructor receives clientSession.Serialize before this check runs, so a
            // null argument fails there first; this check records the precondition for the
            // contracts tools.
            ContractUtils.RequiresNotNull(clientSession, nameof(clientSession));
            ClientSession = clientSession;
        }


        #endregion

        #region (Public) Properties

        /// <summary>
        ///     Gets the client session instance.
        /// </summary>
        [NotNull]
        public UAClientSessionBase ClientSession { get; private set; }

        #endregion

        #region Overridden Members

        /// <summary>
        ///     Determines the time to wait before retrying, based on last exception which was encountered.
        /// </summary>
        /// <param name="exception">
        ///     Exception which was caught. Can be null. If it is <c>null</c>, this is because the method was called after
        ///     success (by application request), rather than after failure (during retrial attempt).
        /// </param>
        /// <returns>
        ///     The determined delay, in milliseconds.
        /// </returns>
        protected override int DetermineRetrialDelay(Exception exception)
        {
            // The delay is the same for every exception and also when exception is null, so only
            // the session parameters decide how long to wait.
            return ClientSession.ClientSessionParameters.RetrialDelay;
        }

        /// <summary>
        ///     Called when failed.
        /// </summary>
        /// <param name="exception">
        ///     Exception encountered.
        /// </param>
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        protected override void Failed(Exception exception)
        {
            // The session is disconnected before the base class records the failure, so the retry
            // starts from a closed session. The -1 is passed through as given to DisconnectWait.
            ClientSession.DisconnectWait(System.Threading.Timeout.Infinite);

            // The log call below reads FailureTick and RetrialDelay, so it has to come after the
            // base class has handled the failure.
            base.Failed(exception);

            UAEngineEventSource.Log.SessionReconnectionPlan(ClientSession.EndpointDescriptor.UrlString,
                FailureTick, RetrialDelay);
        }

        #endregion

        [UsedImplicitly]
        [ContractInvariantMethod]
        private void ObjectInvariant()
        {
            // ClientSession is set once in the constructor and has a private setter, so it stays
            // non-null for the life of the object.
            Contract.Invariant(!ReferenceEquals(ClientSession, null));
        }
    }

    #endregion
}
