// Stand-in for the OPC UA .NET stack (Opc.Ua.ITransportChannel, SessionChannel, DiscoveryChannel, ClientBase,
// SessionClient, DiscoveryClient): the client side of a connection. Channels reach only the in-process simulated server
// (Server/SimulatedServer.cs): a URL that is not opc.tcp on a loopback host fails as an unreachable server
// does, and no network connection is ever opened.
using System;
using System.Collections;
using System.Globalization;
using System.Security.Cryptography.X509Certificates;
using Opc.Ua.Server;

namespace Opc.Ua
{
    public interface ITransportChannel : IDisposable
    {
        EndpointDescription EndpointDescription { get; }
        int OperationTimeout { get; set; }
        void Close();
    } // ITransportChannel

    /// <summary>A channel to the simulated server of an endpoint URL.</summary>
    internal sealed class InProcessChannel : ITransportChannel
    {
        private SimulatedServer _server;

        internal InProcessChannel(Uri url, EndpointDescription endpointDescription, EndpointConfiguration configuration)
        {
            _server = SimulatedServer.Connect(url);
            EndpointDescription = endpointDescription ?? new EndpointDescription(url.ToString());
            OperationTimeout = configuration == null ? 120000 : configuration.OperationTimeout;
        }

        public EndpointDescription EndpointDescription { get; private set; }
        public int OperationTimeout { get; set; }

        /// <summary>The server; throws BadSecureChannelClosed once the channel is closed.</summary>
        internal SimulatedServer Server
        {
            get
            {
                SimulatedServer server = _server;
                if (server == null) throw new ServiceResultException(StatusCodes.BadSecureChannelClosed, "The channel is closed.");
                return server;
            }
        }

        public void Close() { _server = null; }
        public void Dispose() { Close(); }
    } // InProcessChannel

    public static class SessionChannel
    {
        public static ITransportChannel Create(ApplicationConfiguration configuration, EndpointDescription description,
            EndpointConfiguration endpointConfiguration, X509Certificate2 clientCertificate, ServiceMessageContext messageContext)
        {
            Uri url = Utils.ParseUri(description.EndpointUrl);
            if (url == null) throw new ServiceResultException(StatusCodes.BadTcpEndpointUrlInvalid, "Invalid endpoint URL: " + description.EndpointUrl);
            return new InProcessChannel(url, description, endpointConfiguration);
        }
    } // SessionChannel

    public static class DiscoveryChannel
    {
        public static ITransportChannel Create(Uri discoveryUrl, EndpointConfiguration configuration, ServiceMessageContext messageContext)
        {
            return new InProcessChannel(discoveryUrl, null, configuration);
        }

        public static ITransportChannel Create(Uri discoveryUrl, BindingFactory bindingFactory, EndpointConfiguration configuration,
            ServiceMessageContext messageContext)
        {
            return new InProcessChannel(discoveryUrl, null, configuration);
        }
    } // DiscoveryChannel

    public class ClientBase : IDisposable
    {
        private ITransportChannel _channel;

        public ClientBase(ITransportChannel channel)
        {
            _channel = channel ?? throw new ArgumentNullException(nameof(channel));
        }

        public EndpointDescription Endpoint { get { return _channel == null ? null : _channel.EndpointDescription; } }
        public DiagnosticsMasks ReturnDiagnostics { get; set; }

        public int OperationTimeout
        {
            get { return _channel == null ? 0 : _channel.OperationTimeout; }
            set { if (_channel != null) _channel.OperationTimeout = value; }
        }

        protected NodeId AuthenticationToken { get; set; }

        internal SimulatedServer Server
        {
            get
            {
                var channel = _channel as InProcessChannel;
                if (channel == null) throw new ServiceResultException(StatusCodes.BadSecureChannelClosed, "The channel is closed.");
                return channel.Server;
            }
        }

        public virtual StatusCode Close() { return CloseChannel(); }

        public virtual StatusCode CloseChannel()
        {
            ITransportChannel channel = _channel;
            if (channel != null) channel.Close();
            return StatusCodes.Good;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!disposing) return;
            ITransportChannel channel = _channel;
            _channel = null;
            if (channel != null) channel.Dispose();
        }

        /// <summary>Throws when the server answered a list of another length than the request.</summary>
        public static void ValidateResponse(IList response, IList request)
        {
            if (response == null || request == null || response.Count != request.Count)
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, string.Format(CultureInfo.InvariantCulture,
                    "The server returned {0} results for {1} operations.", response == null ? 0 : response.Count, request == null ? 0 : request.Count));
        }

        /// <summary>Diagnostics may be empty; otherwise there must be one per operation.</summary>
        public static void ValidateDiagnosticInfos(DiagnosticInfoCollection response, IList request)
        {
            if (response != null && response.Count > 0 && request != null && response.Count != request.Count)
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, string.Format(CultureInfo.InvariantCulture,
                    "The server returned {0} diagnostic infos for {1} operations.", response.Count, request.Count));
        }

        public static ServiceResult GetResult(StatusCode statusCode, int index, DiagnosticInfoCollection diagnosticInfos, ResponseHeader responseHeader)
        {
            return new ServiceResult(statusCode, index, diagnosticInfos, responseHeader == null ? null : responseHeader.StringTable);
        }
    } // ClientBase

    /// <summary>The session services' client; the stand-in keeps the services on <see cref="Session"/>.</summary>
    public class SessionClient : ClientBase
    {
        public SessionClient(ITransportChannel channel) : base(channel) { }

        public NodeId SessionId { get; protected set; }
    } // SessionClient

    public class DiscoveryClient : ClientBase
    {
        public DiscoveryClient(ITransportChannel channel) : base(channel) { }

        public static DiscoveryClient Create(Uri discoveryUrl) { return Create(discoveryUrl, null); }

        public static DiscoveryClient Create(Uri discoveryUrl, EndpointConfiguration configuration)
        {
            return new DiscoveryClient(DiscoveryChannel.Create(discoveryUrl, configuration ?? EndpointConfiguration.Create(), new ServiceMessageContext()));
        }

        /// <summary>The servers the discovery endpoint knows, optionally only those with the given server URIs.</summary>
        public virtual ApplicationDescriptionCollection FindServers(StringCollection serverUris)
        {
            return Server.FindServers(Endpoint.EndpointUrl, serverUris);
        }

        /// <summary>The endpoints of the server, optionally only those of the given transport profiles.</summary>
        public virtual EndpointDescriptionCollection GetEndpoints(StringCollection profileUris)
        {
            return Server.GetEndpoints(Endpoint.EndpointUrl, profileUris);
        }
    } // DiscoveryClient
}
