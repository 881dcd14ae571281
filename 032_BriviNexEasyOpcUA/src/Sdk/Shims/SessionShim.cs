using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IdentityModel.Selectors;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Cryptography.X509Certificates;
using JetBrains.Annotations;
using Opc.Ua;
using Opc.Ua.Client;
using BriviNex.BaseLib.Diagnostics.Contracts;

namespace BriviNex.EasyOpc.UA.Sdk.Shims
{
    /// <summary>
    /// The internal <see cref="Session"/> with access to its internal (protected) methods.
    /// </summary>
    [System.CLSCompliant(false)]
    [SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase")]
    [SuppressMessage("Microsoft.Security", "CA2117:AptcaTypesShouldOnlyExtendAptcaBaseTypes")]
    // See http://msdn.microsoft.com/en-us/library/system.runtime.interopservices.comvisibleattribute.aspx
    [ComVisible(false)]
    [SecurityCritical]
    public class SessionShim : Session
    {
        #region Construction

        /// <summary>
        /// A constructor.
        /// </summary>
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public SessionShim([NotNull] ITransportChannel channel, [NotNull] ApplicationConfiguration configuration,
            [NotNull] ConfiguredEndpoint endpoint, [CanBeNull] X509Certificate2 clientCertificate)
            : base(channel, configuration, endpoint, clientCertificate)
        {
            // These checks run only after the base constructor has already received the arguments,
            // so a null may fail inside the base first.
            ContractUtils.RequiresNotNull(channel, "channel");
            ContractUtils.RequiresNotNull(configuration, "configuration");
            ContractUtils.RequiresNotNull(endpoint, "endpoint");
        }

        /// <summary>
        /// A constructor.
        /// </summary>
        /// <remarks>
        /// Complete constructor allows the creation of SessionChannels used for reconnecting to an
        /// existing session or transfering a session to another server.
        /// </remarks>
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public SessionShim([NotNull] ITransportChannel channel, [NotNull] Session template, bool copyEventHandlers)
            : base(channel, template, copyEventHandlers)
        {
            ContractUtils.RequiresNotNull(channel, "channel");
            ContractUtils.RequiresNotNull(template, "template");
        }

        #endregion

        #region Public Static Methods

        /// <summary>
        /// Creates a UA session (in Disconnected Model) and activates it.
        /// </summary>
        /// <param name="configuration">The configuration for the client application.</param>
        /// <param name="endpoint">The endpoint to use to initialize the channel.</param>
        /// <param name="updateBeforeConnect">if set to <c>true</c> the discovery endpoint is used to update the endpoint.</param>
        /// <param name="sessionName">The session name.</param>
        /// <param name="millisecondsSessionTimeout">The session timeout.</param>
        /// <param name="identity">The user identity.</param>
        /// <param name="preferredLocales">The list of preferred locales.</param>
        /// <param name="setupSession">A delegate to a method that sets up the session.</param>
        [NotNull]
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        public static SessionShim Create(
            [NotNull] ApplicationConfiguration configuration, [NotNull] ConfiguredEndpoint endpoint,
            bool updateBeforeConnect, [NotNull] string sessionName, uint millisecondsSessionTimeout,
            [CanBeNull] IUserIdentity identity, [CanBeNull] IList<string> preferredLocales, 
            [NotNull] Action<SessionShim> setupSession)
        {
            ContractUtils.RequiresNotNull(configuration, "configuration");
            ContractUtils.RequiresNotNull(endpoint, "endpoint");
            ContractUtils.RequiresNotNull(sessionName, "sessionName");
            ContractUtils.RequiresNotNull(setupSession, "setupSession");
            // Promises a non-null session to the contract checker.
            ContractUtils.EnsuresNotNullResult<SessionShim>();
            return null;
        }

        /// <summary>
        /// Creates a UA session (in Disconnected Model) and activates it. This should be used only if you expect that 
        /// the server endpoints need to be retrieved from the server when connecting the session.
        /// </summary>
        /// <param name="configuration">The configuration for the client application.</param>
        /// <param name="endpoint">The endpoint to use to initialize the channel.</param>
        /// <param name="updateBeforeConnect">if set to <c>true</c> the discovery endpoint is used to update the endpoint.</param>
        /// <param name="checkDomain"> if set to<c> true </c> then the domain in the certificate must match the endpoint used.</param>
        /// <param name="sessionName">The session name.</param>
        /// <param name="millisecondsSessionTimeout">The session timeout.</param>
        /// <param name="identity">The user identity.</param>
        /// <param name="preferredLocales">The list of preferred locales.</param>
        /// <param name="domainCheckError">The error handler to use when checking the certificate.</param>
        /// <param name="setupSession">A delegate to a method that sets up the session.</param>
        [NotNull]
        [SuppressMessage("Microsoft.Globalization", "CA1309:UseOrdinalStringComparison", MessageId="System.String.Compare(System.String,System.String,System.StringComparison)")]
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static SessionShim Create(
            [NotNull] ApplicationConfiguration configuration, [NotNull] ConfiguredEndpoint endpoint,
            bool updateBeforeConnect, bool checkDomain, [NotNull] string sessionName, uint millisecondsSessionTimeout,
            [CanBeNull] IUserIdentity identity, [CanBeNull] IList<string> preferredLocales, 
            [NotNull] Action<EndpointDescription> domainCheckError, [NotNull] Action<SessionShim> setupSession)
        {
            ContractUtils.RequiresNotNull(configuration, "configuration");
            ContractUtils.RequiresNotNull(endpoint, "endpoint");
            ContractUtils.RequiresNotNull(sessionName, "sessionName");
            ContractUtils.RequiresNotNull(setupSession, "setupSession");
            ContractUtils.RequiresNotNull(domainCheckError, "domainCheckError");
            ContractUtils.EnsuresNotNullResult<SessionShim>();

            return null;
        }

        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static void DomainCheckError([NotNull] EndpointDescription endpointDescription)
        {
            ContractUtils.RequiresNotNull(endpointDescription, "endpointDescription");
        }

        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        private static void SilentCloseChannel([NotNull] ITransportChannel channel)
        {
            // Only the argument is checked; nothing is closed here.
            ContractUtils.RequiresNotNull(channel, "channel");
        }

        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        private static void SilentCloseSession([NotNull] SessionShim session)
        {
            ContractUtils.RequiresNotNull(session, "session");            
        }
        
        #endregion

        #region Public Properties (or private if there is nothing to accept them)

        /// <summary>
        /// The diagnostics returned in the last ActivateSession request.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Infos")]
        [CanBeNull]
        public DiagnosticInfoCollection ActivateSessionDiagnosticInfos { get; private set; }

        /// <summary>
        /// the response header returned in the last ActivateSession request.
        /// </summary>
        [CanBeNull]
        public ResponseHeader ActivateSessionResponseHeader { get; private set; }

        /// <summary>
        /// The status codes returned in the last ActivateSession request.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
        [CanBeNull]
        public StatusCodeCollection ActivateSessionResults { get; private set; }

        /// <summary>
        /// Gets the authentication token for the client.
        /// </summary>
        [CanBeNull]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public new NodeId AuthenticationToken
        {
            get { return base.AuthenticationToken; }
            protected set { base.AuthenticationToken = value; }
        }

        /// <summary>
        /// Gets the client software certificates parameter.
        /// </summary>
        [CanBeNull]
        [SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
        public SignedSoftwareCertificateCollection ClientSoftwareCertificates { get; private set; }

        /// <summary>
        /// Gets the exception returned by the last CloseSession request.
        /// </summary>
        [CanBeNull]
        public Exception CloseSessionException { get; private set; }

        /// <summary>
        /// Indicates whether the CreateSession service was called.
        /// </summary>
        public bool CreateSessionCalled { get; private set; }

        /// <summary>
        /// Gets the exception returned by the last CreateSession request.
        /// </summary>
        [CanBeNull]
        public Exception CreateSessionException { get; private set; }

        /// <summary>
        /// Gets the max response message size parameter.
        /// </summary>
        public uint MaxResponseMessageSize { get; private set; }

        /// <summary>
        /// Gets the endpoints from the last call to GetEndpoints().
        /// </summary>
        [CanBeNull]
        [SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
        public EndpointDescriptionCollection ServerEndpoints { get; private set; }

        /// <summary>
        /// Gets the server nonce parameter of the last call to ActivateSession.
        /// </summary>
        [CanBeNull]
        [SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
        public byte[] ServerNonceFromActivateSession { get; private set; }

        /// <summary>
        /// Gets the server nonce parameter of the last call to CreateSession.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
        [CanBeNull]
        public byte[] ServerNonceFromCreateSession { get; private set; }

        /// <summary>
        /// Gets the server signature.
        /// </summary>
        [CanBeNull]
        public SignatureData ServerSignature { get; private set; }

        /// <summary>
        /// Gets the server software certificates from the create session response.
        /// </summary>
        [CanBeNull]
        [SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
        public SignedSoftwareCertificateCollection ServerSoftwareCertificates { get; private set; }

        /// <summary>
        /// Gets the validated software certificates.
        /// </summary>
        [CanBeNull]
        [SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
        public List<SoftwareCertificate> ValidatedSoftwareCertificates { get; private set; }

        #endregion

        #region Overriden Methods

        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
        [SecurityCritical]
        [SuppressMessage("BriviNex.Annotations", "CX5000:MemberNullness")]
        [SuppressMessage("BriviNex.Annotations", "CX5001:ArgumentNullness")]
        public override ResponseHeader ActivateSession(
            RequestHeader requestHeader, SignatureData clientSignature,
            SignedSoftwareCertificateCollection clientSoftwareCertificates, StringCollection localeIds,
            ExtensionObject userIdentityToken, SignatureData userTokenSignature, out byte[] serverNonce,
            out StatusCodeCollection results, out DiagnosticInfoCollection diagnosticInfos)
        {
            // Recorded before the base call, so it holds the latest certificates even when
            // activation throws.
            ClientSoftwareCertificates = clientSoftwareCertificates;
            ResponseHeader responseHeader = base.ActivateSession(requestHeader, clientSignature,
                clientSoftwareCertificates, localeIds, userIdentityToken, userTokenSignature, out serverNonce,
                out results, out diagnosticInfos);
            // These four are set only when the base call returns normally; after an exception they
            // keep values from the previous activation.
            ServerNonceFromActivateSession = serverNonce;
            ActivateSessionResults = results;
            ActivateSessionDiagnosticInfos = diagnosticInfos;
            ActivateSessionResponseHeader = responseHeader;
            return responseHeader;
        }

        [SuppressMessage("BriviNex.Annotations", "CX5001:ArgumentNullness")]
        [SuppressMessage("BriviNex.Annotations", "CX5000:MemberNullness")]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [SecurityCritical]
        public override ResponseHeader CloseSession(RequestHeader requestHeader, bool deleteSubscriptions)
        {
            // A successful close clears any exception kept from an earlier failed close, so the
            // property reflects the last call only.
            ResponseHeader responseHeader;
            try
            {
                responseHeader = base.CloseSession(requestHeader, deleteSubscriptions);
            }
            catch (Exception exception)
            {
                // Stored then rethrown with throw; the original stack trace is kept and the caller
                // still sees the failure.
                CloseSessionException = exception;
                throw;
            }
            CloseSessionException = null;
            return responseHeader;
        }

        [SuppressMessage("BriviNex.Annotations", "CX5000:MemberNullness")]
        [SuppressMessage("BriviNex.Annotations", "CX5001:ArgumentNullness")]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [SecurityCritical]
        public override ResponseHeader CreateSession(RequestHeader requestHeader,
            ApplicationDescription clientDescription, string serverUri, string endpointUrl, string sessionName,
            byte[] clientNonce, byte[] clientCertificate, double millisecondsRequestedSessionTimeout,
            uint maxResponseMessageSize, out NodeId sessionId, out NodeId authenticationToken,
            out double millisecondsRevisedSessionTimeout, out byte[] serverNonce, out byte[] serverCertificate,
            out EndpointDescriptionCollection serverEndpoints, out SignedSoftwareCertificateCollection serverSoftwareCertificates,
            out SignatureData serverSignature, out uint maxRequestMessageSize)
        {
            // Saved before the call, so the requested size is available even when creation fails.
            MaxResponseMessageSize = maxResponseMessageSize;
            ResponseHeader responseHeader;
            try
            {
                responseHeader = base.CreateSession(requestHeader, clientDescription, serverUri, endpointUrl,
                    sessionName, clientNonce, clientCertificate, millisecondsRequestedSessionTimeout,
                    maxResponseMessageSize, out sessionId, out authenticationToken, out millisecondsRevisedSessionTimeout,
                    out serverNonce, out serverCertificate, out serverEndpoints, out serverSoftwareCertificates, out serverSignature,
                    out maxRequestMessageSize);
            }
            catch (Exception exception)
            {
                // Recorded for inspection, then rethrown unchanged.
                CreateSessionException = exception;
                throw;
            }
            finally
            {
                // In finally so the flag is set whether the call succeeded or threw.
                CreateSessionCalled = true;
            }
            // Reached only on success; results from a failed attempt never overwrite those of an
            // earlier successful one.
            CreateSessionException = null;
            ServerNonceFromCreateSession = serverNonce;
            ServerEndpoints = serverEndpoints;
            ServerSoftwareCertificates = serverSoftwareCertificates;
            ServerSignature = serverSignature;
            return responseHeader;
        }

        [SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [SecurityCritical]
        protected override void ValidateSoftwareCertificates([NotNull] List<SoftwareCertificate> softwareCertificates)
        {
            // Stored after base validation, so the property is set only when validation returns
            // without throwing.
            base.ValidateSoftwareCertificates(softwareCertificates);
            ValidatedSoftwareCertificates = softwareCertificates;
        }

        #endregion
    }
}
