/*
 * Wraps connection control for a client session: BeginReconnector hands the asynchronous connect
 * to the session connector, and Disconnect tears down the current session record under the
 * Serialize lock, logging around the teardown. The remaining members are hooks whose base versions
 * only validate their arguments or forward to the user certificate callback.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.IdentityModel.Tokens;

using JetBrains.Annotations;

using BriviNex.BaseLib;
using BriviNex.BaseLib.Diagnostics;
using BriviNex.BaseLib.Diagnostics.Contracts;

using BriviNex.EasyOpc.UA.Toolkit.Diagnostics;

using Opc.Ua;
using Opc.Ua.Client;

using static BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils;


namespace BriviNex.EasyOpc.UA.Toolkit
{
    public partial class UAClientSessionBase
    {
        /// <summary>
        /// Returns the connector's IAsyncResult unchanged, so the caller must finish the operation
        /// with the connector's matching end call.
        /// </summary>
        [NotNull]
        internal System.IAsyncResult BeginReconnector(int millisecondsTimeout, [CanBeNull] AsyncCallback userCallback,
            [CanBeNull] object stateObject)
        {
            Contract.Ensures(Contract.Result<IAsyncResult>() != null);

            return _sessionConnector.BeginExternalConnect(millisecondsTimeout, userCallback, stateObject);
        }

        internal void Disconnect()
        {
            // Holding Serialize makes the record lookup and the teardown one step, so a concurrent
            // connect or retrial cannot swap the record in between.
            lock (Serialize)
            {
                var existingSdkSessionRecord = GetSessionRecord();
                // With no record there is nothing to tear down, so neither event is logged.
                if (existingSdkSessionRecord == null)
                    return;

                // Both events carry ConnectSequenceNumber so they can be matched to the connect
                // that opened the session; if InternalDisconnect throws, the disconnected event is
                // not written.
                UAEngineEventSource.Log.SessionDisconnecting(ConnectSequenceNumber, EndpointDescriptor.UrlString);
                InternalDisconnect(true);
                UAEngineEventSource.Log.SessionDisconnected(ConnectSequenceNumber, EndpointDescriptor.UrlString);
            }
        }

        internal virtual void EngineExceptionChanged([NotNull] UAClientEngineBase clientEngineBase,
            [CanBeNull] Exception oldValue)
        {
            RequiresNotNull(clientEngineBase, nameof(clientEngineBase));
        }

        /// <summary>
        /// Checks both arguments, then returns whatever UserAcceptCertificate decides.
        /// </summary>
        internal bool SdkFallbackAcceptCertificate([NotNull] ServiceResult sdkError,
            [NotNull] System.Security.Cryptography.X509Certificates.X509Certificate2 certificate)
        {
            RequiresNotNull(sdkError, nameof(sdkError));
            RequiresNotNull(certificate, nameof(certificate));

            return UserAcceptCertificate(sdkError, certificate);
        }

        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "oldValue")]
        internal void SubscriptionPublishingStoppedChanged([NotNull] UAClientSubscriptionBase clientSubscription,
            bool oldValue)
        {
            RequiresNotNull(clientSubscription, nameof(clientSubscription));
        }
    }
}
