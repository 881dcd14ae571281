/*
 * Captures identifying data of a client session: its endpoint descriptor, and the SDK session's
 * authentication token, session id and the server nonce from CreateSession. The constructor reads
 * all four once, and the private setters are not assigned anywhere else. The contract invariant
 * keeps the endpoint descriptor non-null, while the three SDK values may be null.
 */
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Security;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;

namespace BriviNex.EasyOpc.UA.Toolkit
{
/// <summary>
/// Information about a client session.
/// </summary>
[SecuritySafeCritical]
internal class UAClientSessionInfo
{
    /// <summary>
    /// Constructor.
    /// </summary>
    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    public UAClientSessionInfo([NotNull] UAClientSessionBase clientSession)
    {
        // Rejects a null session before any of its members are read.
        ContractUtils.RequiresNotNull(clientSession, "clientSession");

        // The record is fetched once, and all three SDK values come from its SdkSession.
        UASessionRecord sessionRecord = clientSession.GetSessionRecord();

        EndpointDescriptor = clientSession.EndpointDescriptor;
        SdkAuthenticationToken = sessionRecord.SdkSession.AuthenticationToken;
        // SessionId is read through an explicit cast, which throws InvalidCastException if the SDK
        // session is not an Opc.Ua.SessionClient.
        SdkSessionId = ((Opc.Ua.SessionClient) sessionRecord.SdkSession).SessionId;
        ServerNonceFromCreateSession = sessionRecord.SdkSession.ServerNonceFromCreateSession;
    }

    /// <summary>
    /// Endpoint descriptor.
    /// </summary>
    [NotNull]
    public UAEndpointDescriptor EndpointDescriptor { get; private set; }

    /// <summary>
    /// SDK authentication token.
    /// </summary>
    [CanBeNull]
    public Opc.Ua.NodeId SdkAuthenticationToken { get; private set; }

    /// <summary>
    /// SDK session id.
    /// </summary>
    [CanBeNull]
    public Opc.Ua.NodeId SdkSessionId { get; private set; }

    /// <summary>
    /// Server nonce received at CreateSession.
    /// </summary>
    [CanBeNull]
    public byte[] ServerNonceFromCreateSession { get; private set; }



    [ContractInvariantMethod]
    [JetBrains.Annotations.UsedImplicitly]
    private void ObjectInvariant()
    {
        Contract.Invariant(EndpointDescriptor != null);
    }


} // class UAClientSessionInfo
} // namespace
