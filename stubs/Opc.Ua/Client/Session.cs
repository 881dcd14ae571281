// Stand-in for the OPC UA .NET stack (Opc.Ua.Client.Session, KeepAliveEventArgs, PublishErrorEventArgs,
// ObjectFactory): a client session with the simulated server. Opening creates and activates the session;
// the services go to the server in process; a keep-alive timer reads the server state; a publish thread
// fetches notification messages for the subscriptions and hands them to them, acknowledging each once
// processed. The protected hooks are the ones the EasyOpcUA engine overrides.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using Opc.Ua.Server;

namespace Opc.Ua.Client
{
    public class KeepAliveEventArgs : EventArgs
    {
        public KeepAliveEventArgs(ServiceResult status, ServerState currentState, DateTime currentTime)
        {
            Status = status; CurrentState = currentState; CurrentTime = currentTime;
        }
        public ServiceResult Status { get; private set; }
        public ServerState CurrentState { get; private set; }
        public DateTime CurrentTime { get; private set; }
        public bool CancelKeepAlive { get; set; }
    } // KeepAliveEventArgs

    public delegate void KeepAliveEventHandler(Session session, KeepAliveEventArgs e);

    public class PublishErrorEventArgs : EventArgs
    {
        public PublishErrorEventArgs(ServiceResult status, uint subscriptionId, uint sequenceNumber)
        {
            Status = status; SubscriptionId = subscriptionId; SequenceNumber = sequenceNumber;
        }
        public ServiceResult Status { get; private set; }
        public uint SubscriptionId { get; private set; }
        public uint SequenceNumber { get; private set; }
    } // PublishErrorEventArgs

    public delegate void PublishErrorEventHandler(Session session, PublishErrorEventArgs e);

    public delegate IUserIdentity RenewUserIdentityEventHandler(Session session, IUserIdentity identity);

    /// <summary>The factories through which the stack makes its sessions, subscriptions and monitored items (replaceable).</summary>
    public static class ObjectFactory
    {
        public static Func<MonitoredItem> NewMonitoredItem0 = () => new MonitoredItem();
        public static Func<MonitoredItem, MonitoredItem> NewMonitoredItem1 = template => new MonitoredItem(template);
        public static Func<MonitoredItem, bool, MonitoredItem> NewMonitoredItem2 = (template, copyEventHandlers) => new MonitoredItem(template, copyEventHandlers);
        public static Func<Subscription> NewSubscription0 = () => new Subscription();
        public static Func<Subscription, bool, Subscription> NewSubscription2 = (template, copyEventHandlers) => new Subscription(template, copyEventHandlers);
        public static Func<ITransportChannel, Session, bool, Session> NewSession3 = (channel, template, copyEventHandlers) => new Session(channel, template, copyEventHandlers);
        public static Func<ITransportChannel, ApplicationConfiguration, ConfiguredEndpoint, X509Certificate2, Session> NewSession4 =
            (channel, configuration, endpoint, clientCertificate) => new Session(channel, configuration, endpoint, clientCertificate);
    } // ObjectFactory

    public class Session : SessionClient
    {
        private readonly object _lock = new object();
        private readonly List<Subscription> _subscriptions = new List<Subscription>();
        private readonly SubscriptionAcknowledgementCollection _acknowledgementsToSend = new SubscriptionAcknowledgementCollection();
        private Timer _keepAliveTimer;
        private Thread _publishThread;
        private volatile bool _closing;
        private int _keepAliveInterval = 5000;
        // Read through reflection by the EasyOpcUA engine (SessionExtension).
        private uint m_maxRequestMessageSize;
        private byte[] m_serverNonce;

        public Session(ITransportChannel channel, ApplicationConfiguration configuration, ConfiguredEndpoint endpoint, X509Certificate2 clientCertificate)
            : base(channel)
        {
            Configuration = configuration ?? throw new ArgumentNullException(nameof(configuration));
            ConfiguredEndpoint = endpoint ?? throw new ArgumentNullException(nameof(endpoint));
            DefaultSubscription = ObjectFactory.NewSubscription0();
            NamespaceUris = new NamespaceTable();
        }

        public Session(ITransportChannel channel, Session template, bool copyEventHandlers)
            : this(channel, template.Configuration, template.ConfiguredEndpoint, null)
        {
            DefaultSubscription = template.DefaultSubscription;
            SessionName = template.SessionName;
            _keepAliveInterval = template._keepAliveInterval;
            ReturnDiagnostics = template.ReturnDiagnostics;
            if (copyEventHandlers)
            {
                KeepAlive = template.KeepAlive;
                PublishError = template.PublishError;
                RenewUserIdentity = template.RenewUserIdentity;
                SubscriptionsChanged = template.SubscriptionsChanged;
            }
        }

        public event KeepAliveEventHandler KeepAlive;
        public event PublishErrorEventHandler PublishError;
        public event RenewUserIdentityEventHandler RenewUserIdentity;
        public event EventHandler SubscriptionsChanged;

        public ApplicationConfiguration Configuration { get; private set; }
        public ConfiguredEndpoint ConfiguredEndpoint { get; private set; }
        public string SessionName { get; private set; }
        public double SessionTimeout { get; private set; }
        public IUserIdentity Identity { get; private set; }
        public NamespaceTable NamespaceUris { get; private set; }
        public Subscription DefaultSubscription { get; set; }
        public bool Connected { get { return SessionId != null && !_closing; } }

        public IEnumerable<Subscription> Subscriptions
        {
            get { lock (_lock) return _subscriptions.ToArray(); }
        }

        public int SubscriptionCount { get { lock (_lock) return _subscriptions.Count; } }

        public int KeepAliveInterval
        {
            get { return _keepAliveInterval; }
            set
            {
                _keepAliveInterval = value;
                Timer timer = _keepAliveTimer;
                if (timer != null) timer.Change(value, value);
            }
        }

        #region Open and close

        /// <summary>Detaches a keep-alive handler, so that a session being disposed raises it no more.</summary>
        public static void RemoveKeepAliveCallback(Session session, KeepAliveEventHandler callback)
        {
            if (session != null) session.KeepAlive -= callback;
        }

        public void Open(string sessionName, IUserIdentity identity) { Open(sessionName, 60000, identity, null); }

        /// <summary>Creates and activates the session, and starts the keep-alive.</summary>
        public void Open(string sessionName, uint sessionTimeout, IUserIdentity identity, IList<string> preferredLocales)
        {
            SessionName = sessionName;
            EndpointDescription endpoint = ConfiguredEndpoint.Description;
            var clientDescription = new ApplicationDescription
            {
                ApplicationUri = Configuration.ApplicationUri,
                ApplicationName = new LocalizedText(Configuration.ApplicationName),
                ProductUri = Configuration.ProductUri,
                ApplicationType = ApplicationType.Client,
            };
            byte[] clientNonce = Guid.NewGuid().ToByteArray().Concat(Guid.NewGuid().ToByteArray()).ToArray();

            CreateSession(null, clientDescription, endpoint.Server == null ? null : endpoint.Server.ApplicationUri, endpoint.EndpointUrl,
                sessionName, clientNonce, null, sessionTimeout, ServiceMessageContext.DefaultMaxMessageSize,
                out NodeId sessionId, out NodeId authenticationToken, out double revisedSessionTimeout, out byte[] serverNonce,
                out byte[] serverCertificate, out EndpointDescriptionCollection serverEndpoints,
                out SignedSoftwareCertificateCollection serverSoftwareCertificates, out SignatureData serverSignature,
                out uint maxRequestMessageSize);
            SessionId = sessionId;
            AuthenticationToken = authenticationToken;
            SessionTimeout = revisedSessionTimeout;
            m_serverNonce = serverNonce;
            m_maxRequestMessageSize = maxRequestMessageSize;

            try
            {
                if (!CheckServerCertificate(serverCertificate, ConfiguredEndpoint))
                    throw new ServiceResultException(StatusCodes.BadCertificateInvalid, "The server certificate is not valid for the endpoint.");

                var softwareCertificates = new List<SoftwareCertificate>();
                foreach (SignedSoftwareCertificate signed in serverSoftwareCertificates ?? new SignedSoftwareCertificateCollection())
                    softwareCertificates.Add(new SoftwareCertificate { SignedCertificate = signed });
                ValidateSoftwareCertificates(softwareCertificates);

                Identity = identity ?? new UserIdentity();
                var localeIds = new StringCollection(preferredLocales ?? new string[0]);
                ActivateSession(null, new SignatureData(), GetSoftwareCertificates(), localeIds,
                    new ExtensionObject(Identity.GetIdentityToken()), new SignatureData(),
                    out byte[] activateNonce, out StatusCodeCollection results, out DiagnosticInfoCollection diagnosticInfos);
                m_serverNonce = activateNonce;

                NamespaceUris.Update(Server.NamespaceUris);
            }
            catch (Exception)
            {
                try { CloseSession(null, true); } catch (ServiceResultException) { }
                throw;
            }
            _keepAliveTimer = new Timer(OnKeepAliveTimer, null, _keepAliveInterval, _keepAliveInterval);
        }

        public StatusCode Close(int timeout)
        {
            StopWorkers();
            StatusCode result = StatusCodes.Good;
            if (SessionId != null)
            {
                int saved = OperationTimeout;
                if (timeout > 0) OperationTimeout = timeout;
                try
                {
                    CloseSession(null, true);
                }
                catch (ServiceResultException e)
                {
                    result = e.StatusCode;
                }
                finally
                {
                    OperationTimeout = saved;
                }
            }
            CloseChannel();
            return result;
        }

        public override StatusCode Close() { return Close(0); }

        private void StopWorkers()
        {
            _closing = true;
            Timer timer = Interlocked.Exchange(ref _keepAliveTimer, null);
            if (timer != null) timer.Dispose();
            Thread publishThread = _publishThread;
            if (publishThread != null && publishThread != Thread.CurrentThread) publishThread.Join(2000);
            _publishThread = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                StopWorkers();
                foreach (Subscription subscription in Subscriptions) subscription.Dispose();
                lock (_lock) _subscriptions.Clear();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Session services

        public virtual ResponseHeader CreateSession(RequestHeader requestHeader, ApplicationDescription clientDescription, string serverUri,
            string endpointUrl, string sessionName, byte[] clientNonce, byte[] clientCertificate, double requestedSessionTimeout,
            uint maxResponseMessageSize, out NodeId sessionId, out NodeId authenticationToken, out double revisedSessionTimeout,
            out byte[] serverNonce, out byte[] serverCertificate, out EndpointDescriptionCollection serverEndpoints,
            out SignedSoftwareCertificateCollection serverSoftwareCertificates, out SignatureData serverSignature,
            out uint maxRequestMessageSize)
        {
            Server.CreateSession(endpointUrl, sessionName, requestedSessionTimeout, out sessionId, out authenticationToken,
                out revisedSessionTimeout, out serverNonce, out serverEndpoints, out maxRequestMessageSize);
            serverCertificate = null;
            serverSoftwareCertificates = new SignedSoftwareCertificateCollection();
            serverSignature = new SignatureData();
            return NewResponseHeader(requestHeader);
        }

        public virtual ResponseHeader ActivateSession(RequestHeader requestHeader, SignatureData clientSignature,
            SignedSoftwareCertificateCollection clientSoftwareCertificates, StringCollection localeIds, ExtensionObject userIdentityToken,
            SignatureData userTokenSignature, out byte[] serverNonce, out StatusCodeCollection results, out DiagnosticInfoCollection diagnosticInfos)
        {
            serverNonce = Server.ActivateSession(AuthenticationToken, userIdentityToken == null ? null : userIdentityToken.Body as UserIdentityToken);
            results = new StatusCodeCollection();
            foreach (SignedSoftwareCertificate unused in clientSoftwareCertificates ?? new SignedSoftwareCertificateCollection())
                results.Add(StatusCodes.Good);
            diagnosticInfos = new DiagnosticInfoCollection();
            return NewResponseHeader(requestHeader);
        }

        public virtual ResponseHeader CloseSession(RequestHeader requestHeader, bool deleteSubscriptions)
        {
            NodeId token = AuthenticationToken;
            _closing = true;
            Server.CloseSession(token, deleteSubscriptions);
            return NewResponseHeader(requestHeader);
        }

        private ServerSession ServerSession { get { return Server.GetSession(AuthenticationToken); } }

        private ResponseHeader NewResponseHeader(RequestHeader requestHeader)
        {
            return new ResponseHeader
            {
                Timestamp = DateTime.UtcNow,
                RequestHandle = requestHeader == null ? 0 : requestHeader.RequestHandle,
                ServiceResult = StatusCodes.Good,
            };
        }

        #endregion

        #region View, attribute and method services

        public virtual ResponseHeader Browse(RequestHeader requestHeader, ViewDescription view, uint requestedMaxReferencesPerNode,
            BrowseDescriptionCollection nodesToBrowse, out BrowseResultCollection results, out DiagnosticInfoCollection diagnosticInfos)
        {
            results = ServerSession.Browse(view, requestedMaxReferencesPerNode, nodesToBrowse);
            diagnosticInfos = new DiagnosticInfoCollection();
            return NewResponseHeader(requestHeader);
        }

        public virtual ResponseHeader BrowseNext(RequestHeader requestHeader, bool releaseContinuationPoints,
            ByteStringCollection continuationPoints, out BrowseResultCollection results, out DiagnosticInfoCollection diagnosticInfos)
        {
            results = ServerSession.BrowseNext(releaseContinuationPoints, continuationPoints);
            diagnosticInfos = new DiagnosticInfoCollection();
            return NewResponseHeader(requestHeader);
        }

        public virtual ResponseHeader TranslateBrowsePathsToNodeIds(RequestHeader requestHeader, BrowsePathCollection browsePaths,
            out BrowsePathResultCollection results, out DiagnosticInfoCollection diagnosticInfos)
        {
            results = ServerSession.TranslateBrowsePaths(browsePaths);
            diagnosticInfos = new DiagnosticInfoCollection();
            return NewResponseHeader(requestHeader);
        }

        public virtual ResponseHeader Read(RequestHeader requestHeader, double maxAge, TimestampsToReturn timestampsToReturn,
            ReadValueIdCollection nodesToRead, out DataValueCollection results, out DiagnosticInfoCollection diagnosticInfos)
        {
            results = ServerSession.Read(maxAge, timestampsToReturn, nodesToRead);
            diagnosticInfos = new DiagnosticInfoCollection();
            return NewResponseHeader(requestHeader);
        }

        public virtual ResponseHeader Write(RequestHeader requestHeader, WriteValueCollection nodesToWrite,
            out StatusCodeCollection results, out DiagnosticInfoCollection diagnosticInfos)
        {
            results = ServerSession.Write(nodesToWrite);
            diagnosticInfos = new DiagnosticInfoCollection();
            return NewResponseHeader(requestHeader);
        }

        public virtual ResponseHeader Call(RequestHeader requestHeader, CallMethodRequestCollection methodsToCall,
            out CallMethodResultCollection results, out DiagnosticInfoCollection diagnosticInfos)
        {
            results = ServerSession.Call(methodsToCall);
            diagnosticInfos = new DiagnosticInfoCollection();
            return NewResponseHeader(requestHeader);
        }

        #endregion

        #region Subscription and monitored item services

        public virtual ResponseHeader CreateMonitoredItems(RequestHeader requestHeader, uint subscriptionId, TimestampsToReturn timestampsToReturn,
            MonitoredItemCreateRequestCollection itemsToCreate, out MonitoredItemCreateResultCollection results,
            out DiagnosticInfoCollection diagnosticInfos)
        {
            results = ServerSession.CreateMonitoredItems(subscriptionId, timestampsToReturn, itemsToCreate);
            diagnosticInfos = new DiagnosticInfoCollection();
            return NewResponseHeader(requestHeader);
        }

        internal ResponseHeader ModifyMonitoredItems(uint subscriptionId, TimestampsToReturn timestampsToReturn,
            MonitoredItemModifyRequestCollection itemsToModify, out MonitoredItemModifyResultCollection results)
        {
            results = ServerSession.ModifyMonitoredItems(subscriptionId, timestampsToReturn, itemsToModify);
            return NewResponseHeader(null);
        }

        internal ResponseHeader DeleteMonitoredItems(uint subscriptionId, UInt32Collection monitoredItemIds, out StatusCodeCollection results)
        {
            results = ServerSession.DeleteMonitoredItems(subscriptionId, monitoredItemIds);
            return NewResponseHeader(null);
        }

        internal void CreateSubscription(double requestedPublishingInterval, uint requestedLifetimeCount, uint requestedMaxKeepAliveCount,
            uint maxNotificationsPerPublish, bool publishingEnabled, byte priority, out uint subscriptionId, out double revisedPublishingInterval,
            out uint revisedLifetimeCount, out uint revisedMaxKeepAliveCount)
        {
            ServerSession.CreateSubscription(requestedPublishingInterval, requestedLifetimeCount, requestedMaxKeepAliveCount,
                maxNotificationsPerPublish, publishingEnabled, priority, out subscriptionId, out revisedPublishingInterval,
                out revisedLifetimeCount, out revisedMaxKeepAliveCount);
            EnsurePublishing();
        }

        internal void DeleteSubscription(uint subscriptionId)
        {
            ServerSession.DeleteSubscription(subscriptionId);
        }

        public bool AddSubscription(Subscription subscription)
        {
            if (subscription == null) throw new ArgumentNullException(nameof(subscription));
            lock (_lock)
            {
                if (_subscriptions.Contains(subscription)) return false;
                subscription.Session = this;
                _subscriptions.Add(subscription);
            }
            SubscriptionsChanged?.Invoke(this, EventArgs.Empty);
            return true;
        }

        public bool RemoveSubscription(Subscription subscription) { return RemoveSubscription(subscription, true); }

        public bool RemoveSubscription(Subscription subscription, bool deleteOnServer)
        {
            if (subscription == null) throw new ArgumentNullException(nameof(subscription));
            if (deleteOnServer && subscription.Created) subscription.Delete(false);
            lock (_lock)
            {
                if (!_subscriptions.Remove(subscription)) return false;
            }
            subscription.Session = null;
            SubscriptionsChanged?.Invoke(this, EventArgs.Empty);
            return true;
        }

        #endregion

        #region Hooks

        protected virtual bool CheckServerCertificate(byte[] serverCertificateData, ConfiguredEndpoint endpoint)
        {
            if (serverCertificateData == null || serverCertificateData.Length == 0)
                return endpoint.Description.SecurityMode == MessageSecurityMode.None;
            var certificate = new X509Certificate2(serverCertificateData);
            if (Configuration.CertificateValidator != null) Configuration.CertificateValidator.Validate(certificate);
            return true;
        }

        protected virtual SignedSoftwareCertificateCollection GetSoftwareCertificates() { return new SignedSoftwareCertificateCollection(); }

        protected virtual void ValidateSoftwareCertificates(List<SoftwareCertificate> softwareCertificates) { }

        /// <summary>Decides whether a publish response message is processed.</summary>
        protected virtual bool CheckNotificationMessage(NotificationMessage notificationMessage, uint subscriptionId, uint retransmitSequenceNumber)
        {
            return notificationMessage != null;
        }

        /// <summary>Adjusts the acknowledgements to send next from the sequence numbers the server still holds.</summary>
        protected virtual void CheckAvailableSequenceNumbers(UInt32Collection availableSequenceNumbers,
            SubscriptionAcknowledgementCollection acknowledgementsToSend, NotificationMessage notificationMessage, Subscription subscription)
        {
        }

        protected virtual void OnPublishResponseSubscriptionIdUnknown(NotificationMessage notificationMessage, uint subscriptionId) { }

        protected virtual void ProcessAcknowledgeResults(ResponseHeader responseHeader, SubscriptionAcknowledgementCollection acknowledgements,
            StatusCodeCollection acknowledgeResults, DiagnosticInfoCollection acknowledgeDiagnosticInfos)
        {
        }

        #endregion

        #region Keep-alive and publishing

        private void OnKeepAliveTimer(object state)
        {
            if (_closing) return;
            KeepAliveEventArgs args;
            try
            {
                ServerState serverState = ServerSession.KeepAlive(out DateTime currentTime);
                args = new KeepAliveEventArgs(ServiceResult.Good, serverState, currentTime);
            }
            catch (ServiceResultException e)
            {
                args = new KeepAliveEventArgs(e.Result, ServerState.Unknown, DateTime.UtcNow);
            }
            KeepAlive?.Invoke(this, args);
            foreach (Subscription subscription in Subscriptions) subscription.CheckPublishingStopped();
            if (ServiceResult.IsBad(args.Status) && args.CancelKeepAlive)
            {
                Timer timer = Interlocked.Exchange(ref _keepAliveTimer, null);
                if (timer != null) timer.Dispose();
            }
        }

        private void EnsurePublishing()
        {
            lock (_lock)
            {
                if (_publishThread != null || _closing) return;
                _publishThread = new Thread(PublishLoop) { IsBackground = true, Name = "Opc.Ua.Client.Session.Publish" };
                _publishThread.Start();
            }
        }

        private void PublishLoop()
        {
            while (!_closing)
            {
                if (!Subscriptions.Any(subscription => subscription.Created))
                {
                    Thread.Sleep(100);
                    continue;
                }
                SubscriptionAcknowledgementCollection acknowledgements;
                lock (_acknowledgementsToSend)
                {
                    acknowledgements = new SubscriptionAcknowledgementCollection();
                    acknowledgements.AddRange(_acknowledgementsToSend);
                    _acknowledgementsToSend.Clear();
                }
                PublishResult result;
                try
                {
                    result = ServerSession.Publish(acknowledgements, 500);
                }
                catch (ServiceResultException e)
                {
                    if (_closing) return;
                    PublishError?.Invoke(this, new PublishErrorEventArgs(e.Result, 0, 0));
                    if (e.StatusCode == StatusCodes.BadSessionIdInvalid || e.StatusCode == StatusCodes.BadSecureChannelClosed
                        || e.StatusCode == StatusCodes.BadSessionClosed) return;
                    Thread.Sleep(500);
                    continue;
                }
                if (acknowledgements.Count > 0)
                    ProcessAcknowledgeResults(NewResponseHeader(null), acknowledgements, result.AcknowledgeResults, new DiagnosticInfoCollection());
                if (result.Message == null) continue;
                ProcessPublishResponse(result.SubscriptionId, result.AvailableSequenceNumbers, result.Message);
            }
        }

        private void ProcessPublishResponse(uint subscriptionId, UInt32Collection availableSequenceNumbers, NotificationMessage message)
        {
            if (!CheckNotificationMessage(message, subscriptionId, 0)) return;
            Subscription subscription;
            lock (_lock) subscription = _subscriptions.FirstOrDefault(s => s.Id == subscriptionId);
            if (subscription == null)
            {
                OnPublishResponseSubscriptionIdUnknown(message, subscriptionId);
                return;
            }
            var toSend = new SubscriptionAcknowledgementCollection();
            if (message.NotificationData != null && message.NotificationData.Count > 0)
                toSend.Add(new SubscriptionAcknowledgement { SubscriptionId = subscriptionId, SequenceNumber = message.SequenceNumber });
            CheckAvailableSequenceNumbers(availableSequenceNumbers, toSend, message, subscription);
            subscription.ProcessMessage(message);
            lock (_acknowledgementsToSend) _acknowledgementsToSend.AddRange(toSend);
        }

        #endregion
    } // Session
}
