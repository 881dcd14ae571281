/*
 * Subclasses the OPC UA client Session so that the inputs and outputs of CreateSession,
 * ActivateSession, CloseSession and software certificate validation are kept in properties that
 * only this class can set. The static Create methods prepare the endpoint, optionally refreshing
 * it from the server and checking the certificate's host name. They then build a transport
 * channel, get a SessionShim from ObjectFactory, let the caller configure it through setupSession,
 * and open it. During Open, the CreateSession override sets CreateSessionCalled and
 * CreateSessionException, and Create's failure path reads both to decide whether to close the
 * whole session or only the channel.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using System.Security.Cryptography.X509Certificates;
using JetBrains.Annotations;
using Opc.Ua;
using Opc.Ua.Client;
using BriviNex.EasyOpc.UA.Sdk.Utilities;

namespace BriviNex.EasyOpc.UA.Sdk.Shims
{
    [ComVisible(false)]
    [SuppressMessage("Microsoft.Security", "CA2117:AptcaTypesShouldOnlyExtendAptcaBaseTypes")]
    [SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase")]
#pragma warning disable 1591
    [CLSCompliant(false)]
#pragma warning restore 1591
    [System.Security.SecurityCritical]
    public class SessionShim : Session
    {
        /// <summary>
        /// The ActivateSession properties hold the outputs of the last ActivateSession call that
        /// returned. They stay null until one returns, and a call that throws leaves the earlier
        /// values in place.
        /// </summary>
        [JetBrains.Annotations.CanBeNull]
        [SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Infos")]
        public DiagnosticInfoCollection ActivateSessionDiagnosticInfos { get; private set; }
        [JetBrains.Annotations.CanBeNull]
        public ResponseHeader ActivateSessionResponseHeader { get; private set; }
        [JetBrains.Annotations.CanBeNull]
        [SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
        public StatusCodeCollection ActivateSessionResults { get; private set; }
        /// <summary>
        /// Re-declared with new so the base token can be read publicly while only subclasses can
        /// set it. Reads and writes go straight to the base property.
        /// </summary>
        [JetBrains.Annotations.CanBeNull]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public new NodeId AuthenticationToken { get { return base.AuthenticationToken; } protected set { base.AuthenticationToken = value; } }
        [JetBrains.Annotations.CanBeNull]
        [SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
        public SignedSoftwareCertificateCollection ClientSoftwareCertificates { get; private set; }
        /// <summary>
        /// Set by the CloseSession override: the exception of the latest failed call, or null after
        /// a call that succeeds.
        /// </summary>
        [JetBrains.Annotations.CanBeNull]
        public Exception CloseSessionException { get; private set; }
        /// <summary>
        /// Becomes true once the CreateSession override has run, whether the base call returned or
        /// threw, and nothing resets it.
        /// </summary>
        public bool CreateSessionCalled { get; private set;}
        [JetBrains.Annotations.CanBeNull]
        public Exception CreateSessionException { get; private set;}
        /// <summary>
        /// Holds the size the client asked for in CreateSession. It is stored before the base call,
        /// so it is set even when that call fails.
        /// </summary>
        public uint MaxResponseMessageSize { get; private set; }
        [JetBrains.Annotations.CanBeNull]
        [SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
        public EndpointDescriptionCollection ServerEndpoints { get; private set; }
        /// <summary>
        /// The two nonce properties keep the server nonce from ActivateSession and from
        /// CreateSession apart, so each stays readable after the other call has run.
        /// </summary>
        [JetBrains.Annotations.CanBeNull]
        [SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
        public byte[] ServerNonceFromActivateSession { get; private set; }
        [JetBrains.Annotations.CanBeNull]
        [SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
        public byte[] ServerNonceFromCreateSession { get; private set; }
        [JetBrains.Annotations.CanBeNull]
        public SignatureData ServerSignature { get; private set; }
        [JetBrains.Annotations.CanBeNull]
        [SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
        public SignedSoftwareCertificateCollection ServerSoftwareCertificates { get; private set; }
        /// <summary>
        /// Stored only after the base validation returns, so it stays unset or unchanged when
        /// validation throws.
        /// </summary>
        [JetBrains.Annotations.CanBeNull]
        [SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
        public List<SoftwareCertificate> ValidatedSoftwareCertificates { get; private set; }

        /// <summary>
        /// Passes its arguments on to the Session constructor. clientCertificate may be null, while
        /// the other three are required.
        /// </summary>
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public SessionShim(
            [NotNull] ITransportChannel channel,
            [NotNull] ApplicationConfiguration configuration,
            [NotNull] ConfiguredEndpoint endpoint,
            [CanBeNull] X509Certificate2 clientCertificate) :
            base(channel, configuration, endpoint, clientCertificate)
        {
            Contract.Requires<ArgumentNullException>(channel != null);
            Contract.Requires<ArgumentNullException>(configuration != null);
            Contract.Requires<ArgumentNullException>(endpoint != null);
        }

        // Copying constructor providing access to couple internal things.
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public SessionShim(
            [NotNull] ITransportChannel channel,
            [NotNull] Session template,
            bool copyEventHandlers) :
            base(channel, template, copyEventHandlers)
        {
            Contract.Requires<ArgumentNullException>(channel != null);
            Contract.Requires<ArgumentNullException>(template != null);
        }

        /// <summary>
        /// Convenience overload that never checks the domain. DomainCheckError is passed only
        /// because the full overload requires a non-null handler.
        /// </summary>
        [NotNull]
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        public static SessionShim Create(
            [NotNull] ApplicationConfiguration configuration,
            [NotNull] ConfiguredEndpoint endpoint,
            bool updateBeforeConnect,
            [NotNull] string sessionName,
            uint millisecondsSessionTimeout,
            [CanBeNull] IUserIdentity identity,
            [CanBeNull] IList<string> preferredLocales,
            [NotNull] Action<SessionShim> setupSession
            )
        {
            Contract.Requires<ArgumentNullException>(configuration != null);
            Contract.Requires<ArgumentNullException>(endpoint != null);
            Contract.Requires<ArgumentNullException>(sessionName != null);
            Contract.Requires<ArgumentNullException>(setupSession != null);

            // By default, do not make domain check.
            return Create(configuration, endpoint, updateBeforeConnect, false, sessionName, millisecondsSessionTimeout,
                identity, preferredLocales, DomainCheckError, setupSession);
        }

        /// <summary>
        /// Order matters here: the endpoint is prepared, then the channel is built, then the shim
        /// is created and configured, and only then is it opened. Each failure point cleans up
        /// exactly what exists at that moment before rethrowing.
        /// </summary>
        [NotNull]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Globalization", "CA1309:UseOrdinalStringComparison", MessageId = "System.String.Compare(System.String,System.String,System.StringComparison)")]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        public static SessionShim Create([NotNull] ApplicationConfiguration configuration,
            [NotNull] ConfiguredEndpoint endpoint,
            bool updateBeforeConnect,
            bool checkDomain,
            [NotNull] string sessionName,
            uint millisecondsSessionTimeout,
            [CanBeNull] IUserIdentity identity,
            [CanBeNull] IList<string> preferredLocales,
            [NotNull] Action<EndpointDescription> domainCheckError,
            [NotNull] Action<SessionShim> setupSession
            )
        {
            Contract.Requires<ArgumentNullException>(configuration != null);
            Contract.Requires<ArgumentNullException>(endpoint != null);
            Contract.Requires<ArgumentNullException>(sessionName != null);
            Contract.Requires<ArgumentNullException>(setupSession != null);
            Contract.Requires<ArgumentNullException>(domainCheckError != null);

            // Update endpoint description using the discovery endpoint.
            endpoint.UpdateBeforeConnect = updateBeforeConnect;

            // These locals are what the channel is built from, unless the refresh below replaces
            // them.
            EndpointDescription endpointDescription = endpoint.Description;
            EndpointConfiguration endpointConfiguration = endpoint.Configuration;

            // A missing configuration is built from the application configuration and written back
            // to the endpoint, so later reads of endpoint.Configuration see it as well.
            if (endpointConfiguration == null)
            {
                endpoint.Configuration = endpointConfiguration = EndpointConfiguration.Create(configuration);
            }

            // Create the message context.
            ServiceMessageContext messageContext = configuration.CreateMessageContext();

            // When refreshing, both locals are read again after UpdateFromServer. The channel is
            // then built from the description the server returned rather than from the one passed
            // in.
            if (endpoint.UpdateBeforeConnect)
            {
                // create a binding factory.
                BindingFactory binding = BindingFactory.Create(configuration, messageContext);

                // update the server description.
                endpoint.UpdateFromServer(binding);
                endpointDescription = endpoint.Description;
                endpointConfiguration = endpoint.Configuration;
            }

            // domainCheckError is only a notification. If it returns instead of throwing, as
            // DomainCheckError does, creation carries on with the certificate that did not match.
            if (checkDomain)
            {
                // Check that the certificate matches.
                EndpointDescription serverDescription = endpoint.Description;
                X509Certificate2 certificate = new X509Certificate2(serverDescription.ServerCertificate);
                Uri endpointUri = endpoint.EndpointUrl;

                // Verify that certificate matches with url's domain
                var domainCheckPassed = CertificateUtilities.UriMatchCertificate(endpointUri, certificate, false);

                if (!domainCheckPassed)
                {
                    domainCheckError(endpointDescription);
                }
            }

            // Load certificate.
            SecurityConfiguration securityConfiguration = configuration.SecurityConfiguration;
            CertificateIdentifier certificateIdentifier = securityConfiguration.ApplicationCertificate;
            // The certificate found here goes only into the transport channel. The session itself
            // is created below with a null client certificate.
            X509Certificate2 clientCertificate = certificateIdentifier.Find(true);

            // Create/Recreate transport channel, using standard Opc.Ua.SessionChannel.Create() overload 
            // with message context argument, to preserve nonce that was used when retrieving endpoints.
            ITransportChannel transportChannel = SessionChannel.Create(
                configuration,
                endpointDescription,
                endpointConfiguration,
                clientCertificate,
                messageContext);

            // A null channel is turned into a ServiceResultException, so the caller sees the same
            // exception type as for other service failures.
            if (transportChannel == null)
            {
                throw new ServiceResultException("Could not create transport channel for the session.");
            }

            // No server session exists before Open. Any failure while creating or configuring the
            // shim therefore needs only the channel closed, and that includes an
            // InvalidCastException if the factory returns a different Session type.
            SessionShim sessionShim;
            try
            {
                // Create session (uses internally SessionChannel.Create(), too).
                // Use SessionShim class instead of .NET API Session class.
                sessionShim = (SessionShim)ObjectFactory.NewSession4(transportChannel, configuration, endpoint, null);
                // setupSession runs before Open, so whatever it configures is already in effect
                // for the CreateSession and ActivateSession calls made during Open.
                setupSession(sessionShim);
            }
            catch (Exception)
            {
                SilentCloseChannel(transportChannel);
                throw;
            }

            // Example: if CreateSession succeeded and ActivateSession then threw, the server
            // already holds a session, so SilentCloseSession closes it and its channel. If
            // CreateSession threw or was never reached, only the channel is closed.
            try
            {
                // Open the session.
                sessionShim.Open(sessionName, millisecondsSessionTimeout, identity, preferredLocales);
            }
            catch (Exception)
            {
                // If CreateSession() has returned a session identifier, try to close the session.
                if (sessionShim.CreateSessionCalled && (sessionShim.CreateSessionException == null))
                {
                    SilentCloseSession(sessionShim);
                }
                else
                {
                    SilentCloseChannel(transportChannel);
                }
                // throw; rethrows the original exception with its stack trace, and the Silent
                // helpers swallow their own errors so they cannot replace it.
                throw;
            }

            return sessionShim;
        }

        /// <summary>
        /// Default handler for a failed domain check: it always throws
        /// BadCertificateHostNameInvalid, and the description is checked for null but not otherwise
        /// used.
        /// </summary>
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static void DomainCheckError([NotNull] EndpointDescription endpointDescription)
        {
            Contract.Requires<ArgumentNullException>(endpointDescription != null);
            throw new ServiceResultException(StatusCodes.BadCertificateHostNameInvalid);
        }

        /// <summary>
        /// The client certificates are stored before the base call, so they are kept even if it
        /// throws. The server nonce, results, diagnostics and response header are stored only after
        /// the base call returns.
        /// </summary>
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [System.Security.SecurityCritical]
        [SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
        [SuppressMessage("BriviNex.Annotations", "CX5000:MemberNullness")]
        [SuppressMessage("BriviNex.Annotations", "CX5001:ArgumentNullness")]
        public override ResponseHeader ActivateSession(
            RequestHeader requestHeader,
            SignatureData clientSignature,
            SignedSoftwareCertificateCollection clientSoftwareCertificates,
            StringCollection localeIds,
            ExtensionObject userIdentityToken,
            SignatureData userTokenSignature,
            out byte[] serverNonce,
            out StatusCodeCollection results,
            out DiagnosticInfoCollection diagnosticInfos)
        {
            ClientSoftwareCertificates = clientSoftwareCertificates;
            var result = base.ActivateSession(requestHeader, clientSignature, clientSoftwareCertificates,
                localeIds, userIdentityToken, userTokenSignature, out serverNonce, out results, out diagnosticInfos);

            ServerNonceFromActivateSession = serverNonce;
            ActivateSessionResults = results;
            ActivateSessionDiagnosticInfos = diagnosticInfos;
            ActivateSessionResponseHeader = result;
            return result;
        }

        /// <summary>
        /// Records only the latest attempt: on failure the exception is stored before rethrowing,
        /// and on success it is cleared.
        /// </summary>
        [System.Security.SecurityCritical]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [SuppressMessage("BriviNex.Annotations", "CX5001:ArgumentNullness")]
        [SuppressMessage("BriviNex.Annotations", "CX5000:MemberNullness")]
        public override ResponseHeader CloseSession(RequestHeader requestHeader, bool deleteSubscriptions)
        {
            ResponseHeader responseHeader;
            try
            {
                responseHeader = base.CloseSession(requestHeader, deleteSubscriptions);
            }
            catch (Exception exception)
            {
                CloseSessionException = exception;
                throw;
            }
            CloseSessionException = null;
            return responseHeader;
        }

        /// <summary>
        /// The finally block sets CreateSessionCalled on both paths, and CreateSessionException
        /// tells the two apart. After success it is null and the server outputs are stored; after
        /// failure it holds the exception and the stored outputs keep their earlier values. Create
        /// relies on this pair to pick its cleanup.
        /// </summary>
        [System.Security.SecurityCritical]
        [SuppressMessage("BriviNex.Annotations", "CX5000:MemberNullness")]
        [SuppressMessage("BriviNex.Annotations", "CX5001:ArgumentNullness")]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public override ResponseHeader CreateSession(
            RequestHeader requestHeader,
            ApplicationDescription clientDescription,
            string serverUri,
            string endpointUrl,
            string sessionName,
            byte[] clientNonce,
            byte[] clientCertificate,
            double millisecondsRequestedSessionTimeout,
            uint maxResponseMessageSize,
            out NodeId sessionId,
            out NodeId authenticationToken,
            out double millisecondsRevisedSessionTimeout,
            out byte[] serverNonce,
            out byte[] serverCertificate,
            out EndpointDescriptionCollection serverEndpoints,
            out SignedSoftwareCertificateCollection serverSoftwareCertificates,
            out SignatureData serverSignature,
            out uint maxRequestMessageSize)
        {
            MaxResponseMessageSize = maxResponseMessageSize;
            ResponseHeader responseHeader;
            try
            {
                responseHeader = base.CreateSession(
                    requestHeader,
                    clientDescription,
                    serverUri,
                    endpointUrl,
                    sessionName,
                    clientNonce,
                    clientCertificate,
                    millisecondsRequestedSessionTimeout,
                    maxResponseMessageSize,
                    out sessionId,
                    out authenticationToken,
                    out millisecondsRevisedSessionTimeout,
                    out serverNonce,
                    out serverCertificate,
                    out serverEndpoints,
                    out serverSoftwareCertificates,
                    out serverSignature,
                    out maxRequestMessageSize);
            }
            catch (Exception exception)
            {
                CreateSessionException = exception;
                throw;
            }
            finally
            {
                CreateSessionCalled = true;
            }
            CreateSessionException = null;
            ServerNonceFromCreateSession = serverNonce;
            ServerEndpoints = serverEndpoints;
            ServerSoftwareCertificates = serverSoftwareCertificates;
            ServerSignature = serverSignature;
            return responseHeader;
        }

        /// <summary>
        /// Closes the channel and throws away any exception, so that on Create's failure paths the
        /// original error is the one rethrown.
        /// </summary>
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        private static void SilentCloseChannel([NotNull] ITransportChannel channel)
        {
            try
            {
                channel.Close();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Uses KeepAliveInterval instead of the normal operation timeout as the limit for the
        /// close request. The inner finally restores the saved timeout and closes the channel even
        /// when CloseSession throws, and the outer catch throws away every exception.
        /// </summary>
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        private static void SilentCloseSession([NotNull] SessionShim session)
        {
            try
            {
                var savedOperationTimeout = session.OperationTimeout;
                session.OperationTimeout = session.KeepAliveInterval;

                try
                {
                    // This goes through the CloseSession override, so CloseSessionException is
                    // updated too. The true argument asks for the session's subscriptions to be
                    // deleted.
                    session.CloseSession(null, true);
                }
                finally
                {
                    session.OperationTimeout = savedOperationTimeout;
                    session.CloseChannel();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The list instance passed in is stored as it is, and only once the base validation has
        /// returned without throwing.
        /// </summary>
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [System.Security.SecurityCritical]
        [SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        protected override void ValidateSoftwareCertificates([NotNull] List<SoftwareCertificate> softwareCertificates)
        {
            base.ValidateSoftwareCertificates(softwareCertificates);
            ValidatedSoftwareCertificates = softwareCertificates;
        }
    }
}
