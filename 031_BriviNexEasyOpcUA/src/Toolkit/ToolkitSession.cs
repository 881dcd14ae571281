namespace BriviNex.EasyOpc.UA.Toolkit
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Diagnostics.Contracts;
    using System.Security.Cryptography.X509Certificates;
    using System.Security;
    using Opc.Ua;
    using Opc.Ua.Client;
    using System.Linq;
    
    using JetBrains.Annotations;
    using BriviNex.BaseLib.Collections.Generic.Extensions;
    using BriviNex.EasyOpc.UA.Engine;
    using BriviNex.EasyOpc.UA.Sdk.Shims;
    using BriviNex.EasyOpc.UA.Toolkit.Diagnostics;

    using System.Diagnostics.CodeAnalysis;

    using SuppressMessageAttribute = System.Diagnostics.CodeAnalysis.SuppressMessageAttribute;
    
    #endregion

    /// <summary>
    /// Represents an OPC UA client session.
    /// </summary>
    [SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase")]
    [CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    [SuppressMessage("Microsoft.Security", "CA2117:AptcaTypesShouldOnlyExtendAptcaBaseTypes")]
    [SecurityCritical]
    public class ToolkitSession : SessionShim
    {
        #region Private Fields

        /// <summary>
        /// Indicates whether the instance has been disposed.
        /// </summary>
        private bool _disposed;

        [NotNull]
        private readonly Dictionary<uint, ToolkitSubscriptionEntry> _subscriptionEntryDictionary;

        #endregion

        #region Construction and Destruction

        /// <summary>
        /// Initializes a new instance.
        /// </summary>
        /// <param name="channel">A <see cref="T:Opc.Ua.ITransportChannel" /> object.</param>
        /// <param name="configuration">The <see cref="T:Opc.Ua.ApplicationConfiguration" /> to use for configuration.</param>
        /// <param name="endpoint">The endpoint.</param>
        /// <param name="clientCertificate"><see cref="X509Certificate2" /> containing the private key to use in the session.</param>
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public ToolkitSession(
            [NotNull] ITransportChannel channel, [NotNull] ApplicationConfiguration configuration,
            [NotNull] ConfiguredEndpoint endpoint, [CanBeNull] X509Certificate2 clientCertificate)
            : base(channel, configuration, endpoint, clientCertificate)
        {
            // These contracts run after the base constructor, which has already received the
            // arguments.
            Contract.Requires<ArgumentNullException>(channel != null, "channel");
            Contract.Requires<ArgumentNullException>(configuration != null, "configuration");
            Contract.Requires<ArgumentNullException>(endpoint != null, "endpoint");

            // Must be created before ToolkitInitialize, because the SubscriptionsChanged handler
            // reads this dictionary.
            _subscriptionEntryDictionary = new Dictionary<uint, ToolkitSubscriptionEntry>();

            ToolkitInitialize();
        }

        /// <summary>
        /// Initializes a new instance.
        /// </summary>
        /// <param name="channel">A <see cref="T:Opc.Ua.ITransportChannel" /> object.</param>
        /// <param name="template">The template session to be recreated.</param>
        /// <param name="copyEventHandlers">If true, the event handlers are copied to the new session.</param>
        public ToolkitSession([NotNull] ITransportChannel channel, [NotNull] Session template, bool copyEventHandlers)
            : base(channel, template, copyEventHandlers)
        {
            // These contracts run after the base constructor has used the template.
            Contract.Requires<ArgumentNullException>(channel != null, "channel");
            Contract.Requires<ArgumentNullException>(template != null, "template");

            // Not copied from the template. Entries for the new session build up again from its
            // own traffic.
            _subscriptionEntryDictionary = new Dictionary<uint, ToolkitSubscriptionEntry>();

            ToolkitInitialize();
        }

        #endregion

        #region Factory Methods

        /// <summary>
        /// Creates a client session for the specified endpoint.
        /// </summary>
        /// <param name="configuration">Specifies the configuration to use.</param>
        /// <param name="endpoint">The endpoint.</param>
        /// <param name="updateBeforeConnect">If true the discovery server will be contacted before the session is created and the
        /// server properties (e.g. ApplicationUri or Application Name) will be updated from it.</param>
        /// <param name="sessionName">Name assigned to new session.</param>
        /// <param name="millisecondsSessionTimeout">Session timeout in milliseconds; passed as parameter to CreateSession.</param>
        /// <param name="identity">The optional user identity.</param>
        /// <param name="preferredLocales">The list of preferred locales in the order they appear; passed as parameter to CreateSession.</param>
        /// <param name="clientSession">The <see cref="UAClientSessionBase"/> object that is the SDK session object reflects.</param>
        /// <returns>A client session for the specified endpoint.</returns>
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        [NotNull]
        public static ToolkitSession Create(
            [NotNull] ApplicationConfiguration configuration, [NotNull] ConfiguredEndpoint endpoint, bool updateBeforeConnect,
            [NotNull] string sessionName, uint millisecondsSessionTimeout, [CanBeNull] IUserIdentity identity,
            [CanBeNull] IList<string> preferredLocales,
            [NotNull] UAClientSessionBase clientSession)
        {
            // domainCheckError is not checked here because DomainCheckError is passed in its
            // place.
            Contract.Requires<ArgumentNullException>(configuration != null, "configuration");
            Contract.Requires<ArgumentNullException>(endpoint != null, "endpoint");
            Contract.Requires<ArgumentNullException>(sessionName != null, "sessionName");
            Contract.Requires<ArgumentNullException>(clientSession != null, "clientSession");

            // Forwards with checkDomain set to false and the default domain check handler.
            return Create(configuration, endpoint, updateBeforeConnect, false,
                sessionName, millisecondsSessionTimeout, identity, preferredLocales, DomainCheckError, clientSession);
        }

        /// <summary>
        /// Creates a client session for the specified endpoint.
        /// </summary>
        /// <param name="configuration">Specifies the configuration to use.</param>
        /// <param name="endpoint">The endpoint.</param>
        /// <param name="updateBeforeConnect">If true the discovery server will be contacted before the session is created and the
        /// server properties (e.g. ApplicationUri or Application Name) will be updated from it.</param>
        /// <param name="checkDomain">If true the domain used to connect to the endpoint will is checked against the certificate.</param>
        /// <param name="sessionName">Name assigned to new session.</param>
        /// <param name="millisecondsSessionTimeout">Session timeout in milliseconds; passed as parameter to CreateSession.</param>
        /// <param name="identity">The optional user identity.</param>
        /// <param name="preferredLocales">The list of preferred locales in the order they appear; passed as parameter to CreateSession.</param>
        /// <param name="domainCheckError">The error handler to use if a certificate domain check fails.</param>
        /// <param name="clientSession">The <see cref="UAClientSessionBase"/> object that is the SDK session object reflects.</param>
        /// <returns>A client session for the specified endpoint.</returns>
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [SuppressMessage("Microsoft.Globalization", "CA1309:UseOrdinalStringComparison", MessageId = "System.String.Compare(System.String,System.String,System.StringComparison)")]
        [NotNull]
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public static ToolkitSession Create(
            [NotNull] ApplicationConfiguration configuration, [NotNull] ConfiguredEndpoint endpoint, bool updateBeforeConnect,
            bool checkDomain, [NotNull] string sessionName, uint millisecondsSessionTimeout, [CanBeNull] IUserIdentity identity,
            [CanBeNull] IList<string> preferredLocales,
            [NotNull] Action<EndpointDescription> domainCheckError,
            [NotNull] UAClientSessionBase clientSession)
        {
            // domainCheckError is required because it is passed on as the handler for a failed
            // domain check.
            Contract.Requires<ArgumentNullException>(configuration != null, "configuration");
            Contract.Requires<ArgumentNullException>(endpoint != null, "endpoint");
            Contract.Requires<ArgumentNullException>(sessionName != null, "sessionName");
            Contract.Requires<ArgumentNullException>(clientSession != null, "clientSession");
            Contract.Requires<ArgumentNullException>(domainCheckError != null, "domainCheckError");

            // The callback assigns ClientSession on the created object. The cast assumes that
            // SessionShim.Create produced a ToolkitSession.
            return (ToolkitSession)SessionShim.Create(configuration, endpoint, updateBeforeConnect, checkDomain,
                sessionName, millisecondsSessionTimeout, identity, preferredLocales, domainCheckError, 
                shim => ((ToolkitSession)shim).ClientSession = clientSession);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Determines whether this SequenceNumber is past specified SequenceNumber with default tolerance of half the range.
        /// </summary>
        /// <param name="sequenceNumber">The sequence number to check.</param>
        /// <param name="lastSequenceNumber">The last sequence number.</param>
        public static bool IsPastSequenceNumber(uint sequenceNumber, uint lastSequenceNumber)
        {
            // int.MaxValue gives half of the 2^32 range, so each number is compared within a
            // window of about 2^31 on either side.
            return IsPastSequenceNumber(sequenceNumber, lastSequenceNumber, int.MaxValue);
        }

        /// <summary>
        /// Determines whether this SequenceNumber is past specified SequenceNumber (with modulo 2^32 operation)
        /// with the specified tolerance.
        /// Based on <a href="http://tools.ietf.org/html/rfc1982">RFC 1982</a>.
        /// </summary>
        /// <param name="sequenceNumber">The sequence number to check.</param>
        /// <param name="lastSequenceNumber">The last sequence number.</param>
        /// <param name="sequenceNumberTolerance">The specific sequence number delta within which is allowed for the bigger to be before (a little past...).</param>
        public static bool IsPastSequenceNumber(uint sequenceNumber, uint lastSequenceNumber, uint sequenceNumberTolerance)
        {
            // RFC 1982 style comparison of two 32-bit serial numbers. The result is true when
            // lastSequenceNumber is equal to sequenceNumber or ahead of it by less than the
            // wrap-around window. This branch handles a sequenceNumber so small that the window
            // below it wraps past zero. Example with the default tolerance of 2147483647: for
            // sequenceNumber 5 the upper bound is 5 + 2147483648 + 1 = 2147483654. A last value of
            // 10 gives true, and a last value of 3 gives false. The sum cannot overflow here,
            // because sequenceNumber is below the tolerance.
            if (sequenceNumber < sequenceNumberTolerance)
            {
                return sequenceNumber <= lastSequenceNumber
                    && lastSequenceNumber < sequenceNumber + (uint.MaxValue - sequenceNumberTolerance) + 1;
            }
            else
            {
                // Here sequenceNumber - sequenceNumberTolerance cannot underflow. A last value at
                // or above sequenceNumber counts as ahead. So does a last value below the window
                // start, because it has wrapped past uint.MaxValue. Example with the default
                // tolerance and sequenceNumber 3000000000: the window starts at 852516353. A last
                // value of 100 gives true, because it has wrapped. A last value of 2000000000
                // gives false.
                return lastSequenceNumber < sequenceNumber - sequenceNumberTolerance
                    || !(lastSequenceNumber < sequenceNumber);
            }
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets the client session.
        /// </summary>
        /// <value>The client session.</value>
        [CanBeNull]
        public UAClientSessionBase ClientSession { get; internal set; }

        /// <summary>
        /// Gets the client engine.
        /// </summary>
        /// <value>
        /// The client engine.
        /// </value>
        [CanBeNull]
        protected UAClientEngine ClientEngine
        {
            get
            {
                // This is null whenever no client session has been assigned, for example before
                // the factory callback has run.
                return ClientSession != null ? ClientSession.ClientEngine : null;
            }
        }

        #endregion

        #region Overridden Methods

        /// <summary>
        /// Releases the resources used by this <see cref="ToolkitSession" />.
        /// </summary>
        /// <param name="disposing">
        /// <see langword="true" /> to release both managed and unmanaged resources;
        /// <see langword="false" /> to release only unmanaged resources.
        /// </param>
        [SecurityCritical]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        protected override void Dispose(bool disposing)
        {
            // The handler is detached only on the first call. Repeated Dispose calls still reach
            // the base class.
            if (!_disposed)
            {
                SubscriptionsChanged -= OnSubscriptionsChanged;
            }

            _disposed = true;

            base.Dispose(disposing);
        }

        /// <summary>
        /// Checks acknowledge results and subscription notifications.
        /// Acks the not acknowledged sequence numbers which reached server according to
        /// available subscription notification sequence number.
        /// </summary>
        /// <param name="availableSequenceNumbers">The available notification message sequence numbers.</param>
        /// <param name="acknowledgementsToSend">The acknowledge list which will be sent to server.</param>
        /// <param name="notificationMessage">The notification message from the PublishResponse.</param>
        /// <param name="subscription">The subscription.</param>
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SecurityCritical]
        protected override void CheckAvailableSequenceNumbers(
            [CanBeNull] UInt32Collection availableSequenceNumbers, [NotNull] SubscriptionAcknowledgementCollection acknowledgementsToSend,
            [NotNull] NotificationMessage notificationMessage, [NotNull] Subscription subscription)
        {
            // The base class runs first, so the checks below see its acknowledgement list. It also
            // runs when ClientSession is null or the check is turned off.
            base.CheckAvailableSequenceNumbers(availableSequenceNumbers, acknowledgementsToSend, notificationMessage, subscription);
            // Without a client session there are no parameters, counters or endpoint to report to,
            // so only the base behaviour applies.
            if (ClientSession == null)
            {
                return;
            }

            UAClientSessionParameters parameters = ClientSession.ClientSessionParameters;
            if (!parameters.CheckAvailableSequenceNumbers)
            {
                return;
            }

            uint publishSequenceNumber = notificationMessage.SequenceNumber;
            // A null data list counts as no notifications.
            int notificationCount = (notificationMessage.NotificationData != null) ? notificationMessage.NotificationData.Count : 0;
            int availableSequenceNumberCount = availableSequenceNumbers == null ? 0 : availableSequenceNumbers.Count;
            uint subscriptionId = subscription.Id;

            // With no available numbers there is nothing to reconcile. Pending acknowledgements or
            // notification data at the same time are unexpected, so the first such case is
            // reported.
            if (availableSequenceNumberCount == 0)
            {
                if (acknowledgementsToSend.Count != 0 || notificationCount != 0)
                {
                    string endpointUrl = ClientSession.EndpointDescriptor.UrlString;
                    int count = ClientSession.Counters.Increment("AvailableSequenceNumbersEmpty");
                    // Each counter key is logged only the first time it is hit, so a misbehaving
                    // server cannot flood the event log. Later hits are only counted.
                    if (count <= 1)
                    {
                        UAEngineEventSource.Log.AvailableSequenceNumbersEmpty(endpointUrl, publishSequenceNumber);
                    }
                }
                return;
            }

            // Rebuild HashSet every time; don't merge this algorithm with the "normal" one, because of the upper bound
            HashSet<uint> alreadyAcknowledgedNotificationSequenceNumbers = new HashSet<uint>(acknowledgementsToSend.Select(acknowledgement => acknowledgement.SequenceNumber));

            ToolkitSubscriptionEntry toolkitSubscriptionEntry = GetToolkitSubscriptionEntry(subscriptionId);
            
            int i = 0;
            // The loop reads Count on every pass because unknown entries are removed from the list
            // in place. availableSequenceNumbers cannot be null here, since a null list gives a
            // count of 0 and the method has already returned.
            while (i < availableSequenceNumbers.Count)
            {
                uint availableSequenceNumber = availableSequenceNumbers[i];

                // Skip those we are already acknowledging
                if (alreadyAcknowledgedNotificationSequenceNumbers.Contains(availableSequenceNumber))
                {
                    i++;
                    continue;
                }

                // Check if we already acknowledged this sequence number
                if (toolkitSubscriptionEntry.IsSequenceNumberAcknowledged(availableSequenceNumber))
                {
                    // Yes, we did
                    acknowledgementsToSend.Add(new SubscriptionAcknowledgement
                        {SubscriptionId = subscriptionId, SequenceNumber = availableSequenceNumber});

                    string endpointUrl = ClientSession.EndpointDescriptor.UrlString;
                    int count = ClientSession.Counters.Increment("AvailableSequenceNumberAlreadyAcknowledged");
                    if (count <= 1)
                    {
                        UAEngineEventSource.Log.AvailableSequenceNumberAlreadyAcknowledged(endpointUrl, availableSequenceNumber, subscriptionId, publishSequenceNumber, parameters.AcknowledgedMessagesLimit);
                    }
                    i++;
                }
                else
                {
                    // Check whether the available sequence number belongs to the current notification (skip if yes)
                    if (availableSequenceNumber != publishSequenceNumber)
                    {
                        // Remove the sequence number in every case - we don't need it here anymore
                        availableSequenceNumbers.RemoveAt(i);

                        string endpointUrl = ClientSession.EndpointDescriptor.UrlString;
                        int count = ClientSession.Counters.Increment("AvailableSequenceNumberUnknown");
                        if (count > 1)
                        {
                            // Removal has already happened above. Only the logging is skipped
                            // after the first occurrence.
                            continue;
                        }
                        UAEngineEventSource.Log.AvailableSequenceNumberUnknown(endpointUrl, availableSequenceNumber, subscriptionId, publishSequenceNumber);
                        continue;
                    }
                    i++;
                }
            }
        }

        /// <summary>
        /// Checks the sequence number and checks lost publish response due to sequence number changes with happening last time.
        /// </summary>
        /// <param name="notificationMessage">The notification message we are checking.</param>
        /// <param name="subscriptionId">The subscription ID.</param>
        /// <param name="retransmitSequenceNumber">The retransmit sequence number.</param>
        /// <returns>
        /// True or false whether the notification message should be sent to the callback or not.
        /// </returns>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [SecurityCritical]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        protected override bool CheckNotificationMessage(
            [NotNull] NotificationMessage notificationMessage, uint subscriptionId, uint retransmitSequenceNumber)
        {
            if (!base.CheckNotificationMessage(notificationMessage, subscriptionId, retransmitSequenceNumber))
            {
                return false;
            }

            // The base check has already accepted the message. Without a session, it is delivered
            // unchanged.
            if (ClientSession == null)
                return true; // Not associated with a session...
            
            // Check this client session's parameters
            if (!ClientSession.ClientSessionParameters.CheckNotificationMessage)
                return true; // The check is turned off

            uint sequenceNumber = notificationMessage.SequenceNumber;

            bool hasNotificationData = (notificationMessage.NotificationData != null) && (notificationMessage.NotificationData.Count != 0);
            bool isRetransmit = retransmitSequenceNumber != 0;

            // This test must come before the plain zero check. A message with sequence number 0, a
            // default publish time and no data is reported as empty rather than as a zero sequence
            // number. Both cases reject the message.
            if (sequenceNumber == 0 && notificationMessage.PublishTime == new DateTime() && !hasNotificationData)
            {
                string endpointUrl = ClientSession.EndpointDescriptor.UrlString;
                int count = ClientSession.Counters.Increment("NotificationMessageEmpty");
                if (count <= 1)
                {
                    UAEngineEventSource.Log.NotificationMessageEmpty(endpointUrl, subscriptionId);
                }
                return false;
            }

            // Sequence number 0 is rejected. Because of this, LastSequenceNumber can use 0 to mean
            // "no entry".
            if (sequenceNumber == 0)
            {
                string endpointUrl = ClientSession.EndpointDescriptor.UrlString;
                int count = ClientSession.Counters.Increment("SequenceNumberZero");
                if (count <= 1)
                {
                    UAEngineEventSource.Log.SequenceNumberZero(endpointUrl, subscriptionId);
                }
                return false;
            }

            ToolkitSubscriptionEntry subscriptionEntry = GetToolkitSubscriptionEntry(subscriptionId);
            // A message without notification data counts as a keep-alive. It still passes the
            // sequence checks above but is never recorded as pending.
            bool isKeepAlive = hasNotificationData == false;
            
            // A retransmission must carry exactly the number that was requested. The reuse check
            // applies only to normal publishes, because a retransmission reuses a number by
            // design.
            if (isRetransmit)
            {
                // Check if correct sequence number was requested
                if (sequenceNumber != retransmitSequenceNumber)
                {
                    string endpointUrl = ClientSession.EndpointDescriptor.UrlString;
                    int count = ClientSession.Counters.Increment("SequenceNumberNotAsRequested");
                    if (count <= 1)
                    {
                        UAEngineEventSource.Log.SequenceNumberNotAsRequested(endpointUrl, sequenceNumber, retransmitSequenceNumber, subscriptionId);
                    }
                    return false;
                }
            }
            else
            {
                if (subscriptionEntry.IsSequenceNumberReused(sequenceNumber))
                {
                    string endpointUrl = ClientSession.EndpointDescriptor.UrlString;
                    int count = ClientSession.Counters.Increment("SequenceNumberReused");
                    if (count <= 1)
                    {
                        UAEngineEventSource.Log.SequenceNumberReused(endpointUrl, sequenceNumber, subscriptionId);
                    }
                    return false;
                }
            }

            // Keep-alive messages are never acknowledged
            if (!isKeepAlive)
            {
                // A failed record is only reported. The message is still delivered, because the
                // method returns true below.
                bool recorded = subscriptionEntry.RecordPendingSequenceNumber(sequenceNumber, isRetransmit);
                if (!recorded)
                {
                    string endpointUrl = ClientSession.EndpointDescriptor.UrlString;
                    int count = ClientSession.Counters.Increment("PendingMessageListOverflow");
                    if (count <= 1)
                    {
                        UAEngineEventSource.Log.PendingMessageListOverflow(endpointUrl, subscriptionId, subscriptionEntry.PendingMessagesLimit, sequenceNumber);
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Validates the server certificate and throw a ServiceResultException if necessary.
        /// </summary>
        /// <param name="serverCertificateData">The server certificate data.</param>
        /// <param name="endpoint">The endpoint.</param>
        /// <returns>True if server certificate is OK.</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1")]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [SecurityCritical]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        protected override bool CheckServerCertificate([CanBeNull] byte[] serverCertificateData, [NotNull] ConfiguredEndpoint endpoint)
        {
            // If there is no message security ...
            if (endpoint.Description.SecurityMode == MessageSecurityMode.None)
            {
                // ... and there is no authentication ...
                if (endpoint.SelectedUserTokenPolicy == null || endpoint.SelectedUserTokenPolicy.TokenType == UserTokenType.Anonymous)
                {
                    // ... then the server certificate is not needed.
                    return true;
                }
            }
            // All other combinations use the base validation. This includes anonymous users with
            // message security, and any non-anonymous user token.
            return base.CheckServerCertificate(serverCertificateData, endpoint);
        }

        /// <summary>
        /// Gets the software certificates.
        /// </summary>
        /// <returns>List of <see cref="SignedSoftwareCertificateCollection"/> of the client.</returns>
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [SuppressMessage("Microsoft.Interoperability", "CA1407:AvoidStaticMembersInComVisibleTypes")]
        [SecurityCritical]
        [NotNull]
        [SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
        protected override SignedSoftwareCertificateCollection GetSoftwareCertificates()
        {
            SignedSoftwareCertificateCollection output = null;
            // The base list is fetched first, and the client engine then adds its certificates to
            // that same list. Without an engine, the base list is returned as is.
            UAEngineBase.SdkCallbackEnvelope(nameof(GetSoftwareCertificates), () =>
            {
                output = base.GetSoftwareCertificates();
                if (ClientEngine == null)
                {
                    return;
                }
                ClientEngine.FillSdkClientSoftwareCertificates(output);
            });
            return output;
        }

        /// <summary>
        /// Retrieves the last pending sequence number for the given subscription.
        /// </summary>
        /// <param name="subscriptionId">The subscription ID.</param>
        protected uint LastSequenceNumber(uint subscriptionId)
        {
            // Find sequence number for subscription
            ToolkitSubscriptionEntry subscriptionEntry;
            // Returns 0 for an unknown subscription. Sequence number 0 is rejected in
            // CheckNotificationMessage, so 0 cannot be mistaken for a real sequence number.
            return _subscriptionEntryDictionary.TryGetValue(subscriptionId, out subscriptionEntry) ?
                subscriptionEntry.LastPendingSequenceNumber : 0;
        }

        /// <summary>
        /// Called when the subscription is publishing a response without matching subscription.
        /// </summary>
        /// <param name="notificationMessage">The notification message.</param>
        /// <param name="subscriptionId">The subscription id the notification belongs to.</param>
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        [SecurityCritical]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        protected override void OnPublishResponseSubscriptionIdUnknown(
            [NotNull] NotificationMessage notificationMessage, uint subscriptionId)
        {
            // The base class runs first. The session only counts the event and reports its first
            // occurrence.
            base.OnPublishResponseSubscriptionIdUnknown(notificationMessage, subscriptionId);

            if (ClientSession == null)
            {
                return;
            }

            {
                // The endpoint URL is read only when the event is actually logged.
                int count = ClientSession.Counters.Increment("PublishResponseSubscriptionIdUnknown");
                if (count <= 1)
                {
                    string endpointUrl = ClientSession.EndpointDescriptor.UrlString;
                    uint notificationSequenceNumber = notificationMessage.SequenceNumber;
                    UAEngineEventSource.Log.PublishResponseSubscriptionIdUnknown(endpointUrl, subscriptionId, notificationSequenceNumber);
                }
            }
        }

        /// <summary>
        /// Processes the acknowledge results.
        /// </summary>
        /// <param name="responseHeader">The response header.</param>
        /// <param name="acknowledgements">The acknowledgments.</param>
        /// <param name="acknowledgeResults">The acknowledge results.</param>
        /// <param name="acknowledgeDiagnosticInfos">The acknowledge diagnostic information.</param>
        [SecurityCritical]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        protected override void ProcessAcknowledgeResults(
            [NotNull] ResponseHeader responseHeader, [CanBeNull] SubscriptionAcknowledgementCollection acknowledgements,
            [CanBeNull] StatusCodeCollection acknowledgeResults, [CanBeNull] DiagnosticInfoCollection acknowledgeDiagnosticInfos)
        {
            // The base class runs first, whether or not a session is present.
            base.ProcessAcknowledgeResults(responseHeader, acknowledgements, acknowledgeResults, acknowledgeDiagnosticInfos);

            if (ClientSession == null)
            {
                return;
            }

            int acknowledgementsCount = acknowledgements == null ? 0 : acknowledgements.Count;
            int acknowledgeResultsCount = acknowledgeResults == null ? 0 : acknowledgeResults.Count;
            // Results are matched to acknowledgements by index. With unequal counts no pairing can
            // be trusted, so nothing is recorded. The return also keeps the loop below from
            // indexing past either list.
            if (acknowledgeResultsCount != acknowledgementsCount)
            {
                // Something wrong with server
                {
                    int count = ClientSession.Counters.Increment("NotificationAcknowledgeResultCountIncorrect");
                    if (count <= 1)
                    {
                        string endpointUrl = ClientSession.EndpointDescriptor.UrlString;
                        UAEngineEventSource.Log.NotificationAcknowledgeResultCountIncorrect(endpointUrl, acknowledgeResultsCount, acknowledgementsCount);
                    }
                }
                return;
            }

            int acknowledgeDiagnosticInfosCount = acknowledgeDiagnosticInfos == null ? 0 : acknowledgeDiagnosticInfos.Count;
            // An empty diagnostics list is allowed. A non-empty list of the wrong length is
            // reported, but processing goes on.
            if (acknowledgeDiagnosticInfosCount != 0 && acknowledgeDiagnosticInfosCount != acknowledgementsCount)
            {
                // Report a problem
                {
                    int count = ClientSession.Counters.Increment("NotificationAcknowledgeDiagnosticsCountIncorrect");
                    if (count <= 1)
                    {
                        string endpointUrl = ClientSession.EndpointDescriptor.UrlString;
                        UAEngineEventSource.Log.NotificationAcknowledgeDiagnosticsCountIncorrect(endpointUrl, acknowledgeDiagnosticInfosCount, acknowledgementsCount);
                    }
                }
            }

            // When both counts are 0, the lists may be null and the loop does not run, so the
            // indexing below never touches a null list.
            for (int i = 0; i < acknowledgementsCount; i++)
            {
                SubscriptionAcknowledgement acknowledgement = acknowledgements[i];
                var acknowledgeResult = acknowledgeResults[i];
                if (StatusCode.IsGood(acknowledgeResult))
                {
                    // Update ToolkitSubscriptionEntry
                    ToolkitSubscriptionEntry subscriptionEntry = GetToolkitSubscriptionEntry(acknowledgement.SubscriptionId);
                    // Only acknowledgements the server reports as good are stored. The
                    // IsSequenceNumberAcknowledged check in CheckAvailableSequenceNumbers relies
                    // on them.
                    subscriptionEntry.RecordAcknowledgedSequenceNumber(acknowledgement.SequenceNumber);
                }
                else
                {
                    // Index i selects this result's entry in acknowledgeDiagnosticInfos, and the
                    // response string table resolves its strings.
                    ServiceResult serviceResult = new ServiceResult((uint)acknowledgeResult,
                        i, acknowledgeDiagnosticInfos, responseHeader.StringTable);
                    OnNotificationAcknowledgeError(serviceResult, acknowledgement);
                }
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Returns the entry for a subscription, creating it on first use. Callers must have
        /// checked ClientSession for null, because the limits are read from it. The limits are
        /// fixed when the entry is created, so later parameter changes do not affect existing
        /// entries.
        /// </summary>
        [NotNull]
        private ToolkitSubscriptionEntry GetToolkitSubscriptionEntry(uint subscriptionId)
        {
            // Find sequence number for subscription
            ToolkitSubscriptionEntry subscriptionEntry;
            if (!_subscriptionEntryDictionary.TryGetValue(subscriptionId, out subscriptionEntry))
            {
                UAClientSessionParameters parameters = ClientSession.ClientSessionParameters;
                subscriptionEntry = new ToolkitSubscriptionEntry(parameters.AcknowledgedMessagesLimit, parameters.PendingMessagesLimit);
                // Reached only when TryGetValue found no entry, so the key is not yet present.
                _subscriptionEntryDictionary.AddNew(subscriptionId, subscriptionEntry);
            }
            return subscriptionEntry;
        }
        
        /// <summary>
        /// Called when the node aknowledge results contains an error.
        /// </summary>
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        private void OnNotificationAcknowledgeError(
            [NotNull] ServiceResult serviceResult, [NotNull] SubscriptionAcknowledgement acknowledgement)
        {
            // The counter is keyed by status code as well, so the first occurrence of each
            // distinct error code is logged.
            uint statusCode = serviceResult.Code;
            // Count the error
            int count = ClientSession.Counters.Increment("NotificationAcknowledgeError", statusCode);
            if (count <= 1)
            {
                string endpointUrl = ClientSession.EndpointDescriptor.UrlString;
                uint sequenceNumber = acknowledgement.SequenceNumber;
                uint subscriptionId = acknowledgement.SubscriptionId;
                UAEngineEventSource.Log.NotificationAcknowledgeError(endpointUrl, statusCode, serviceResult.ToString(), subscriptionId, sequenceNumber);
            }
        }

        /// <summary>
        /// Entries are created lazily by subscription ID and removed here. On every change, any
        /// entry whose ID no longer belongs to a session subscription is dropped, so the dictionary
        /// follows Subscriptions without relying on the details of each change.
        /// </summary>
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        private void OnSubscriptionsChanged([NotNull] object sender, [CanBeNull] EventArgs eventArgs)
        {
            // (If we could rely on the events coming correctly, we could have done incremental updates)

            HashSet<uint> sessionSubscriptionIds = new HashSet<uint>();
            foreach (Subscription subscription in Subscriptions)
            {
                sessionSubscriptionIds.Add(subscription.Id);
            }

            {
                // The keys are copied into a new set first, because removing from the dictionary
                // while enumerating its Keys would throw.
                HashSet<uint> toolkitSessionEntryIds = new HashSet<uint>(_subscriptionEntryDictionary.Keys);
                toolkitSessionEntryIds.ExceptWith(sessionSubscriptionIds);
                foreach (uint id in toolkitSessionEntryIds)
                {
                    _subscriptionEntryDictionary.Remove(id);
                }
            }
        }

        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        private void ToolkitInitialize()
        {
            // Subscribed in both constructors and removed in Dispose.
            SubscriptionsChanged += OnSubscriptionsChanged;
        }

        #endregion
    }
}
