/*
 * At construction, takes the endpoint and the authentication token, session ID and server nonce of
 * a client session's SDK session, and holds them in properties that only the constructor sets.
 */
using System.Diagnostics.CodeAnalysis;
using JetBrains.Annotations;
using BriviNex.BaseLib;

namespace BriviNex.EasyOpc.UA.Toolkit
{
    [System.Security.SecuritySafeCritical]
    internal class UAClientSessionInfo
    {
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public UAClientSessionInfo([NotNull] UAClientSessionBase clientSession)
        {

            // The record is fetched once, so all three SDK values come from the same record.
            UASessionRecord sessionRecord = clientSession.GetSessionRecord();

            EndpointDescriptor = clientSession.EndpointDescriptor;
            SdkAuthenticationToken = sessionRecord.SdkSession.AuthenticationToken;
            // The session ID is read through the Opc.Ua.SessionClient type. If the SDK session is
            // not one, the cast throws InvalidCastException and no instance is created.
            SdkSessionId = ((Opc.Ua.SessionClient) sessionRecord.SdkSession).SessionId;
            ServerNonceFromCreateSession = sessionRecord.SdkSession.ServerNonceFromCreateSession;
        }

        [NotNull]
        public UAEndpointDescriptor EndpointDescriptor { get; private set; }
        [CanBeNull]
        public Opc.Ua.NodeId SdkAuthenticationToken { get; private set; }
        [CanBeNull]
        public Opc.Ua.NodeId SdkSessionId { get; private set; }
        [CanBeNull]
        public byte[] ServerNonceFromCreateSession { get; private set; }
    }
}
