using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;

using JetBrains.Annotations;

namespace BriviNex.EasyOpc.UA.Engine
{
    /// <summary>
    /// Parameters of <see cref="EasyUAClient"/> that the engine adapts its sessions, subscriptions and monitored
    /// items to. Clients that use the same instance share their sessions; an isolated client has its own.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Description("Adaptable parameters of the OPC-UA client object.")]
    public class EasyUAAdaptableParameters : UASmartClientIsolator
    {
        /// <summary>
        /// Creates parameters with default values.
        /// </summary>
        public EasyUAAdaptableParameters()
        {
        }

        /// <summary>
        /// Creates a copy of other parameters; no parameter block is shared with the source.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public EasyUAAdaptableParameters([NotNull] EasyUAAdaptableParameters adaptableParameters)
            : base(adaptableParameters)
        {
            Contract.Requires<ArgumentNullException>(adaptableParameters != null, "adaptableParameters");
        }

        /// <summary>
        /// A new instance with default values.
        /// </summary>
        [NotNull]
        public static EasyUAAdaptableParameters Default
        {
            get { return new EasyUAAdaptableParameters(); }
        }

        /// <summary>
        /// A new instance that checks everything the OPC UA specification asks of the server, and fails on what
        /// does not comply.
        /// </summary>
        [NotNull]
        public static EasyUAAdaptableParameters OpcCompliance
        {
            get
            {
                var result = new EasyUAAdaptableParameters();
                result.SetChecks(true);
                return result;
            }
        }

        /// <summary>
        /// A new instance that tolerates servers that do not comply fully: the checks are off, and what the
        /// server sends is sanitized instead.
        /// </summary>
        [NotNull]
        public static EasyUAAdaptableParameters Interoperability
        {
            get
            {
                var result = new EasyUAAdaptableParameters();
                result.SetChecks(false);
                return result;
            }
        }

        /// <summary>
        /// Turns the checks of the session, subscription and monitored item parameters on (strict) or off.
        /// </summary>
        private void SetChecks(bool strict)
        {
            UASmartSessionParameters session = Session;
            session.CheckAvailableSequenceNumbers = strict;
            session.CheckBrowseResults = strict;
            session.CheckEndpointDomain = strict;
            session.CheckNotificationMessage = strict;
            session.CheckSessionId = strict;
            session.RequireMatchingServerSoftwareCertificates = strict;
            session.RequireNonEmptyServerSignature = strict;
            session.RequireServerEndpointsMatchDiscovery = strict;
            session.RequireTimestampsAsRequested = strict;
            session.RequireUniqueAuthenticationToken = strict;
            session.RequireUniqueServerNonce = strict;
            session.RequireValidAuthenticationToken = strict;
            session.RequireValidServerNonce = strict;
            session.SanitizeReferenceDescriptions = !strict;

            UAClientSubscriptionParameters subscription = Subscription;
            subscription.AllowPublishTimeAhead = !strict;
            subscription.AllowPublishTimeStale = !strict;
            subscription.CheckSubscriptionId = strict;
            subscription.RequireMinimumRevisedLifetimeCount = strict;

            UAClientMonitoredItemParameters monitoredItem = MonitoredItem;
            monitoredItem.CheckMonitoredItemId = strict;
            monitoredItem.RequireValidRevisedSamplingInterval = strict;
            monitoredItem.RequireValidRevisedQueueSize = strict;
            monitoredItem.SanitizeNotificationDataValue = !strict;

            Discovery.CheckApplicationDescription = strict;
        }
    } // EasyUAAdaptableParameters
}
