// Stand-in for an OPC UA server (no such server can be had here): the in-process server that the stand-in
// client stack talks to, one instance per endpoint URL. It reaches only "opc.tcp" URLs on this machine: a loopback
// host or this machine's own host name (as Dns.GetHostName() or Environment.MachineName give it, in any case);
// any other URL fails as an unreachable server does. No network connection is opened. Its address space holds, under the standard Objects
// folder, the Server object, a "Demo" folder (Static and Dynamic variables of several types, properties and
// an Add method) and the dynamic variables that the ChallengeTest of the Forms test application names.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;
using System.Threading;

namespace Opc.Ua.Server
{
    internal sealed partial class SimulatedServer
    {
        public const string ServerUri = "urn:localhost:BriviNex:SimulatedOpcUaServer";
        public const string DemoNamespaceUri = "http://test.org/UA/Demo/";

        private static readonly Dictionary<string, SimulatedServer> Servers = new Dictionary<string, SimulatedServer>();
        private static readonly string[] LoopbackHosts = { "localhost", "127.0.0.1", "[::1]", "::1" };
        private static readonly RandomNumberGenerator RandomBytes = RandomNumberGenerator.Create();

        private readonly Dictionary<NodeId, ServerSession> _sessions = new Dictionary<NodeId, ServerSession>();
        private readonly DateTime _startTime = DateTime.UtcNow;
        private int _lastSessionNumber;
        private int _lastSubscriptionId;

        private SimulatedServer(string key)
        {
            Key = key;
            AddressSpace = new AddressSpace();
            AddressSpace.AddStandardNodes(() => NamespaceUris, _startTime);
            AddDemoNodes();
            AddChallengeNodes();
        }

        public string Key { get; private set; }
        public AddressSpace AddressSpace { get; private set; }
        public DateTime StartTime { get { return _startTime; } }

        /// <summary>The namespace table: index 2 is the Demo namespace; the others hold the ChallengeTest nodes.</summary>
        public string[] NamespaceUris { get { return NamespaceTableUris; } }

        /// <summary>The server of the URL; an unreachable-server error for a URL that is not opc.tcp on a loopback host.</summary>
        public static SimulatedServer Connect(Uri url)
        {
            if (url == null || !url.IsAbsoluteUri)
                throw new ServiceResultException(StatusCodes.BadTcpEndpointUrlInvalid, "Invalid endpoint URL.");
            if (!string.Equals(url.Scheme, "opc.tcp", StringComparison.OrdinalIgnoreCase))
                throw new ServiceResultException(StatusCodes.BadNotConnected,
                    "Cannot connect to " + url + ": the transport '" + url.Scheme + "' is not available.");
            if (!LoopbackHosts.Contains(url.Host.ToLowerInvariant()) && !IsThisMachine(url.Host))
                throw new ServiceResultException(StatusCodes.BadNotConnected,
                    "Cannot connect to " + url + ": the host " + url.Host + " cannot be reached.");
            string key = url.GetLeftPart(UriPartial.Path).TrimEnd('/').ToLowerInvariant();
            lock (Servers)
            {
                if (!Servers.TryGetValue(key, out SimulatedServer server))
                    Servers.Add(key, server = new SimulatedServer(key));
                return server;
            }
        }

        private static bool IsThisMachine(string host)
        {
            return string.Equals(host, Environment.MachineName, StringComparison.OrdinalIgnoreCase)
                || string.Equals(host, System.Net.Dns.GetHostName(), StringComparison.OrdinalIgnoreCase);
        }

        public ApplicationDescription GetApplicationDescription(string endpointUrl)
        {
            return new ApplicationDescription
            {
                ApplicationUri = ServerUri,
                ProductUri = "urn:BriviNex:SimulatedOpcUaServer",
                ApplicationName = new LocalizedText("en", "Simulated OPC UA Server"),
                ApplicationType = ApplicationType.Server,
                DiscoveryUrls = new StringCollection { endpointUrl },
            };
        }

        public ApplicationDescriptionCollection FindServers(string endpointUrl, StringCollection serverUris)
        {
            var result = new ApplicationDescriptionCollection();
            if (serverUris == null || serverUris.Count == 0 || serverUris.Contains(ServerUri))
                result.Add(GetApplicationDescription(endpointUrl));
            return result;
        }

        /// <summary>The one endpoint: security None, anonymous user, UA TCP binary.</summary>
        public EndpointDescriptionCollection GetEndpoints(string endpointUrl, StringCollection profileUris)
        {
            var result = new EndpointDescriptionCollection();
            if (profileUris != null && profileUris.Count > 0 && !profileUris.Contains(Profiles.UaTcpTransport)) return result;
            result.Add(new EndpointDescription
            {
                EndpointUrl = endpointUrl,
                Server = GetApplicationDescription(endpointUrl),
                SecurityMode = MessageSecurityMode.None,
                SecurityPolicyUri = SecurityPolicies.None,
                UserIdentityTokens = new UserTokenPolicyCollection { new UserTokenPolicy(UserTokenType.Anonymous) { PolicyId = "Anonymous" } },
                TransportProfileUri = Profiles.UaTcpTransport,
                SecurityLevel = 0,
            });
            return result;
        }

        internal static byte[] NewNonce()
        {
            var nonce = new byte[32];
            lock (RandomBytes) RandomBytes.GetBytes(nonce);
            return nonce;
        }

        public void CreateSession(string endpointUrl, string sessionName, double requestedTimeout, out NodeId sessionId,
            out NodeId authenticationToken, out double revisedTimeout, out byte[] serverNonce, out EndpointDescriptionCollection endpoints,
            out uint maxRequestMessageSize)
        {
            int number = Interlocked.Increment(ref _lastSessionNumber);
            sessionId = new NodeId((uint)number, 1);
            authenticationToken = new NodeId(NewNonce(), 0);
            revisedTimeout = Math.Max(10000, Math.Min(requestedTimeout <= 0 ? 60000 : requestedTimeout, 3600000));
            serverNonce = NewNonce();
            endpoints = GetEndpoints(endpointUrl, null);
            maxRequestMessageSize = ServiceMessageContext.DefaultMaxMessageSize;
            lock (_sessions) _sessions.Add(authenticationToken, new ServerSession(this, sessionId, sessionName));
        }

        /// <summary>Activates with an anonymous token (the only one the endpoint offers) and gives a new nonce.</summary>
        public byte[] ActivateSession(NodeId authenticationToken, UserIdentityToken token)
        {
            ServerSession session = GetSession(authenticationToken, false);
            if (token != null && !(token is AnonymousIdentityToken))
                throw new ServiceResultException(StatusCodes.BadIdentityTokenRejected, "The server accepts anonymous users only.");
            session.Activated = true;
            return NewNonce();
        }

        public void CloseSession(NodeId authenticationToken, bool deleteSubscriptions)
        {
            ServerSession session;
            lock (_sessions)
            {
                if (authenticationToken == null || !_sessions.TryGetValue(authenticationToken, out session))
                    throw new ServiceResultException(StatusCodes.BadSessionIdInvalid, "The session is not known to the server.");
                _sessions.Remove(authenticationToken);
            }
            session.Close();
        }

        public ServerSession GetSession(NodeId authenticationToken) { return GetSession(authenticationToken, true); }

        private ServerSession GetSession(NodeId authenticationToken, bool mustBeActivated)
        {
            ServerSession session;
            lock (_sessions)
            {
                if (authenticationToken == null || !_sessions.TryGetValue(authenticationToken, out session))
                    throw new ServiceResultException(StatusCodes.BadSessionIdInvalid, "The session is not known to the server.");
            }
            if (mustBeActivated && !session.Activated)
                throw new ServiceResultException(StatusCodes.BadSessionNotActivated, "The session is not activated.");
            return session;
        }

        internal uint NextSubscriptionId() { return (uint)Interlocked.Increment(ref _lastSubscriptionId); }
    } // SimulatedServer
}
