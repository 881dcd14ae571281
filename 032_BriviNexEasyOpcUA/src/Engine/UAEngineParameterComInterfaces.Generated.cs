namespace BriviNex.EasyOpc.UA.Engine
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics.CodeAnalysis;
    using System.Diagnostics.Contracts;
    using System.Runtime.InteropServices;
    using System.ComponentModel;
    using Microsoft.Win32;
    using JetBrains.Annotations;
    using BaseLib.Annotations;
    using BriviNex.BaseLib;
    using BriviNex.BaseLib.Data;
    using BriviNex.BaseLib.Registry;
    using BriviNex.BaseLib.Testing;
    using BaseLib.Comparison;
    using BaseLib.Configuration;
    using BaseLib.Diagnostics;
    using BaseLib.Net;
    using BaseLib.ObjectModel;
    using BaseLib.Resources;
    using BaseLib.Threading;
    using BaseLib.Uuid;


    #region "Interface UAClientSessionParameters"

    /// <summary>
    /// <c>UAClientSessionParameters</c> interface.
    /// Contains parameters that influence the behavior of the component on the session level.
    /// </summary>
    [CLSCompliant(false)]
    [ComVisible(true)]
    [Guid("A09524BA-9DE2-4447-99FC-01C4985F7C4D")]
    [InterfaceKind(ComInterfaceKind.CustomVisibleDual)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Description("Contains parameters that influence the behavior of the component on the session level.")]
    [MembersFrom(typeof(_Parameters))]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
    [SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
    public interface _UAClientSessionParameters
    {
        // Make FxCop happy:
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
        [Description("Gets the Type of the current instance.")]
        [CanBeNull]
        new Type GetType();

        /// <summary>
        /// The display string for the current object.
        /// </summary>
        [CanBeNull]
        [DispId(0)]
        string DisplayString
        {
            // DispId(0) makes this the default member of the dual interface, so late-bound COM
            // clients that read the object as a plain value get this string. Every parameter
            // interface here puts DispId 0 on DisplayString, so keep it that way. A null return is
            // allowed.
            [Description("The display string for the current object.")]
            get;
        }

        /// <summary>
        /// A symbolic name of the current parameter combination if it has a standard name. Empty otherwise.
        /// </summary>
        [NotNull]
        string StandardName
        {
            // The getter never returns null and gives an empty string when the combination has no
            // standard name. The setter accepts null, so callers cannot use what they set to
            // predict what the getter returns.
            [Description("A symbolic name of the current parameter combination if it has a standard name. Empty otherwise.")]
            get;
            // Null is accepted here, even though the property as a whole is marked NotNull for
            // reading.
            [CanBeNull]
            set;
        }

        /// <summary>
        /// Maximum number of acknowledged sequence numbers kept on the client.
        /// </summary>
        int AcknowledgedMessagesLimit
        {
            // This limit counts sequence numbers, not bytes.
            [Description("Maximum number of acknowledged sequence numbers kept on the client.")]
            get;
            set;
        }

        /// <summary>
        /// Determines whether the component can interact with the user when checking the host name in the endpoint URL with the domain names in the server certificate.
        /// </summary>
        bool AllowEndpointDomainPrompt
        {
            // This setting is paired with CheckEndpointDomain, which turns the domain comparison
            // on; this property only controls whether the user may be asked during that
            // comparison.
            [Description("Determines whether the component can interact with the user when checking the host name in the endpoint URL with the domain names in the server certificate.")]
            get;
            set;
        }

        /// <summary>
        /// <c>CertificateAcceptancePolicy</c> property.
        /// Determines which server certificates are accepted.
        /// </summary>
        [InvalidValue(null, typeof(ArgumentNullException))]
        [NotNull]
        UACertificateAcceptancePolicy CertificateAcceptancePolicy
        {
            // The InvalidValue attribute declares that setting null raises ArgumentNullException.
            // The getter is declared never to return null, so callers may dereference it without a
            // check.
            [Description("Determines which server certificates are accepted.")]
            get;
            set;
            // The value returned from the getter cannot be NULL.
            // The value passed to the setter cannot be NULL.
        }

        /// <summary>
        /// Check the available sequence numbers in the Publish or Republish response.
        /// </summary>
        bool CheckAvailableSequenceNumbers
        {
            [Description("Check the available sequence numbers in the Publish or Republish response.")]
            get;
            set;
        }

        /// <summary>
        /// Check that browse results.
        /// </summary>
        bool CheckBrowseResults
        {
            [Description("Check that browse results.")]
            get;
            set;
        }

        /// <summary>
        /// Check that the host name in the endpoint URL matches with the domain names in the server certificate.
        /// </summary>
        bool CheckEndpointDomain
        {
            // AllowEndpointDomainPrompt governs user interaction for this same check.
            [Description("Check that the host name in the endpoint URL matches with the domain names in the server certificate.")]
            get;
            set;
        }

        /// <summary>
        /// Check the notification message in Publish or Republish responses.
        /// </summary>
        bool CheckNotificationMessage
        {
            [Description("Check the notification message in Publish or Republish responses.")]
            get;
            set;
        }

        /// <summary>
        /// Check the session ID.
        /// </summary>
        bool CheckSessionId
        {
            [Description("Check the session ID.")]
            get;
            set;
        }

        /// <summary>
        /// A timeout for closing the session (in milliseconds).
        /// </summary>
        int CloseTimeout
        {
            // The timeouts and delays in this interface are int values in milliseconds.
            [Description("A timeout for closing the session (in milliseconds).")]
            get;
            set;
        }

        /// <summary>
        /// <c>UADiagnosticsMasks</c> property.
        /// The types of vendor-specific diagnostics to be returned by the server in the responses.
        /// </summary>
        UADiagnosticsMasks DiagnosticsMasks
        {
            // DiagnosticsMasks is an enum value, not a reference type, so it has no null rule.
            [Description("The types of vendor-specific diagnostics to be returned by the server in the responses.")]
            get;
            set;
        }

        /// <summary>
        /// <c>EndpointDescriptionChecks</c> property.
        /// Configures checks on an endpoint description.
        /// </summary>
        [InvalidValue(null, typeof(ArgumentNullException))]
        [NotNull]
        UAEndpointDescriptionChecks EndpointDescriptionChecks
        {
            // Null is declared invalid for both get and set. The value is the same kind of object
            // that the endpoint description checks interface below describes.
            [Description("Configures checks on an endpoint description.")]
            get;
            set;
            // The value returned from the getter cannot be NULL.
            // The value passed to the setter cannot be NULL.
        }

        /// <summary>
        /// <c>EndpointSelectionPolicy</c> property.
        /// Determines how the UA client chooses the endpoint from the endpoints provided by the UA server.
        /// </summary>
        [InvalidValue(null, typeof(ArgumentNullException))]
        [NotNull]
        UAEndpointSelectionPolicy EndpointSelectionPolicy
        {
            // Null is declared invalid for both get and set, and assigning null raises
            // ArgumentNullException.
            [Description("Determines how the UA client chooses the endpoint from the endpoints provided by the UA server.")]
            get;
            set;
            // The value returned from the getter cannot be NULL.
            // The value passed to the setter cannot be NULL.
        }

        /// <summary>
        /// A timeout for endpoint selection (in milliseconds).
        /// </summary>
        int EndpointSelectionTimeout
        {
            [Description("A timeout for endpoint selection (in milliseconds).")]
            get;
            set;
        }

        /// <summary>
        /// How frequently the server is pinged to see if communication is still working (in milliseconds).
        /// </summary>
        int KeepAliveInterval
        {
            // This value is in milliseconds. KeepAliveIntervalDebug replaces it while a debugger
            // is attached, so changing only this value has no effect during a debugging session.
            [Description("How frequently the server is pinged to see if communication is still working (in milliseconds).")]
            get;
            set;
        }

        /// <summary>
        /// Keep alive interval used when a debugger is attached (in milliseconds).
        /// </summary>
        int KeepAliveIntervalDebug
        {
            // This is the debugger-attached counterpart of KeepAliveInterval, also in
            // milliseconds.
            [Description("Keep alive interval used when a debugger is attached (in milliseconds).")]
            get;
            set;
        }

        /// <summary>
        /// <c>LocaleId</c> property.
        /// Locale id to be used by the server for localized strings.
        /// </summary>
        [NotNull]
        string LocaleId
        {
            // Reading never yields null, but the setter accepts null.
            [Description("Locale id to be used by the server for localized strings.")]
            get;
            // Null is allowed here, unlike the other reference-typed parameters, which declare
            // null as invalid.
            [CanBeNull]
            set;
            // The value returned from the getter cannot be NULL.
            // The value passed to the setter can be NULL.
        }

        /// <summary>
        /// Maximum number of messages kept that are not OK to receive again.
        /// </summary>
        int PendingMessagesLimit
        {
            // This limit is a count of messages.
            [Description("Maximum number of messages kept that are not OK to receive again.")]
            get;
            set;
        }

        /// <summary>
        /// Enforces that the server must provide software certificates matching the product URIs.
        /// </summary>
        bool RequireMatchingServerSoftwareCertificates
        {
            [Description("Enforces that the server must provide software certificates matching the product URIs.")]
            get;
            set;
        }

        /// <summary>
        /// Enforce that the server returns a non-empty signature.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "NonEmpty")]
        bool RequireNonEmptyServerSignature
        {
            [Description("Enforce that the server returns a non-empty signature.")]
            get;
            set;
        }

        /// <summary>
        /// Enforce that the endpoints returned by the server when creating a session match those returned from the discovery endpoint.
        /// </summary>
        bool RequireServerEndpointsMatchDiscovery
        {
            [Description("Enforce that the endpoints returned by the server when creating a session match those returned from the discovery endpoint.")]
            get;
            set;
        }

        /// <summary>
        /// Enforce that the server provides the source and/or server timestamps as requested.
        /// </summary>
        bool RequireTimestampsAsRequested
        {
            [Description("Enforce that the server provides the source and/or server timestamps as requested.")]
            get;
            set;
        }

        /// <summary>
        /// Enforce that the server provides a unique authentication token.
        /// </summary>
        bool RequireUniqueAuthenticationToken
        {
            [Description("Enforce that the server provides a unique authentication token.")]
            get;
            set;
        }

        /// <summary>
        /// Enforce that the server provides a unique server nonce.
        /// </summary>
        bool RequireUniqueServerNonce
        {
            [Description("Enforce that the server provides a unique server nonce.")]
            get;
            set;
        }

        /// <summary>
        /// Enforce that the server provides a valid authentication token.
        /// </summary>
        bool RequireValidAuthenticationToken
        {
            [Description("Enforce that the server provides a valid authentication token.")]
            get;
            set;
        }

        /// <summary>
        /// Enforce that the server provides a valid server nonce.
        /// </summary>
        bool RequireValidServerNonce
        {
            [Description("Enforce that the server provides a valid server nonce.")]
            get;
            set;
        }

        /// <summary>
        /// A delay before the component will try to reconnect the session (in milliseconds).
        /// </summary>
        int RetrialDelay
        {
            // This value is in milliseconds. The subscription parameters have a separate
            // RetrialDelay for recreating subscriptions, so the two delays are set independently.
            [Description("A delay before the component will try to reconnect the session (in milliseconds).")]
            get;
            set;
        }

        /// <summary>
        /// Sanitize the reference descriptions (from browsing).
        /// </summary>
        bool SanitizeReferenceDescriptions
        {
            [Description("Sanitize the reference descriptions (from browsing).")]
            get;
            set;
        }

        /// <summary>
        /// Determines whether the component will automatically attempt to select the best endpoint.
        /// </summary>
        bool SelectBestEndpoint
        {
            [Description("Determines whether the component will automatically attempt to select the best endpoint.")]
            get;
            set;
        }

        /// <summary>
        /// A session connect timeout (in milliseconds).
        /// </summary>
        int SessionConnectTimeout
        {
            [Description("A session connect timeout (in milliseconds).")]
            get;
            set;
        }

        /// <summary>
        /// A session timeout (in milliseconds).
        /// </summary>
        int SessionTimeout
        {
            // This value is in milliseconds. The server may revise it, and
            // ShortestAllowedRevisedSessionTimeout sets the lower bound for the revised value.
            [Description("A session timeout (in milliseconds).")]
            get;
            set;
        }

        /// <summary>
        /// Shortest allowed revised session timeout (in milliseconds).
        /// </summary>
        double ShortestAllowedRevisedSessionTimeout
        {
            // Unlike the other millisecond timeouts, this one is a double, so fractional values
            // can be set.
            [Description("Shortest allowed revised session timeout (in milliseconds).")]
            get;
            set;
        }

        /// <summary>
        /// Whether to update the endpoint description with information from the server's discovery endpoint.
        /// </summary>
        bool UpdateEndpointBeforeConnect
        {
            // This is related to RequireServerEndpointsMatchDiscovery, which compares the session
            // endpoints with those returned from discovery.
            [Description("Whether to update the endpoint description with information from the server's discovery endpoint.")]
            get;
            set;
        }

        /// <summary>
        /// <c>UserIdentity</c> property.
        /// Specifies user's identity, using one or more user token infos.
        /// </summary>
        [SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId="CheckSpelling_infos")]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [NotNull]
        BriviNex.BaseLib.IdentityModel.User.UserIdentity UserIdentity
        {
            [Description("Specifies user's identity, using one or more user token infos.")]
            get;
            // Null is declared invalid for both get and set, and assigning null raises
            // ArgumentNullException.
            set;
            // The value returned from the getter cannot be NULL.
            // The value passed to the setter cannot be NULL.
        }
    }

    #endregion // UAClientSessionParameters


    #region "Interface UAClientSubscriptionParameters"

    /// <summary>
    /// <c>UAClientSubscriptionParameters</c> interface.
    /// Contains parameters that influence the behavior of the component on the subscription level.
    /// </summary>
    [CLSCompliant(false)]
    [ComVisible(true)]
    [Guid("0CCA8354-6931-4EDB-B85A-740F0FC6CC62")]
    [InterfaceKind(ComInterfaceKind.CustomVisibleDual)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Description("Contains parameters that influence the behavior of the component on the subscription level.")]
    [MembersFrom(typeof(_Parameters))]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
    [SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
    public interface _UAClientSubscriptionParameters
    {
        // Make FxCop happy:
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
        [Description("Gets the Type of the current instance.")]
        [CanBeNull]
        new Type GetType();

        /// <summary>
        /// The display string for the current object.
        /// </summary>
        [CanBeNull]
        [DispId(0)]
        string DisplayString
        {
            // DispId(0) makes this the default member for late-bound COM callers, and the value
            // may be null.
            [Description("The display string for the current object.")]
            get;
        }

        /// <summary>
        /// A symbolic name of the current parameter combination if it has a standard name. Empty otherwise.
        /// </summary>
        [NotNull]
        string StandardName
        {
            // The getter is never null and is empty when there is no standard name, while the
            // setter accepts null.
            [Description("A symbolic name of the current parameter combination if it has a standard name. Empty otherwise.")]
            get;
            [CanBeNull]
            set;
        }

        /// <summary>
        /// Determines whether notification messages with publish time that is too much ahead will be accepted for processing.
        /// </summary>
        bool AllowPublishTimeAhead
        {
            [Description("Determines whether notification messages with publish time that is too much ahead will be accepted for processing.")]
            get;
            set;
        }

        /// <summary>
        /// Determines whether notification messages with publish time that is too much stale will be accepted for processing.
        /// </summary>
        bool AllowPublishTimeStale
        {
            [Description("Determines whether notification messages with publish time that is too much stale will be accepted for processing.")]
            get;
            set;
        }

        /// <summary>
        /// Assumed minimum publishing interval. For client overflow protection.
        /// </summary>
        int AssumedMinimumKeepAliveCount
        {
            [Description("Assumed minimum publishing interval. For client overflow protection.")]
            get;
            set;
        }

        /// <summary>
        /// Assumed minimum publishing interval. For client overflow protection.
        /// </summary>
        int AssumedMinimumLifetimeCount
        {
            [Description("Assumed minimum publishing interval. For client overflow protection.")]
            get;
            set;
        }

        /// <summary>
        /// Assumed minimum publishing interval. For client overflow protection.
        /// </summary>
        int AssumedMinimumPublishingInterval
        {
            [Description("Assumed minimum publishing interval. For client overflow protection.")]
            get;
            set;
        }

        /// <summary>
        /// Check the subscription ID.
        /// </summary>
        bool CheckSubscriptionId
        {
            [Description("Check the subscription ID.")]
            get;
            set;
        }

        /// <summary>
        /// The fastest keep-alive interval that the client will request from the server.
        /// </summary>
        int FastestKeepAliveInterval
        {
            // FastestKeepAliveIntervalDebug replaces this value while a debugger is attached.
            [Description("The fastest keep-alive interval that the client will request from the server.")]
            get;
            set;
        }

        /// <summary>
        /// The fastest keep-alive interval that the client will request from the server when a debugger is attached.
        /// </summary>
        int FastestKeepAliveIntervalDebug
        {
            [Description("The fastest keep-alive interval that the client will request from the server when a debugger is attached.")]
            get;
            set;
        }

        /// <summary>
        /// The fastest lifetime interval that the client will request from the server.
        /// </summary>
        int FastestLifetimeInterval
        {
            // FastestLifetimeIntervalDebug replaces this value while a debugger is attached.
            [Description("The fastest lifetime interval that the client will request from the server.")]
            get;
            set;
        }

        /// <summary>
        /// The fastest lifetime interval that the client will request from the server when a debugger is attached.
        /// </summary>
        int FastestLifetimeIntervalDebug
        {
            [Description("The fastest lifetime interval that the client will request from the server when a debugger is attached.")]
            get;
            set;
        }

        /// <summary>
        /// Number of empty publishing cycles before the server returns a keep-alive message.
        /// </summary>
        int KeepAliveCount
        {
            // This is a count of publishing cycles, not a time. For example, with a 1000 ms
            // publishing interval and a count of 10, a keep-alive follows about 10 s without
            // notifications.
            [Description("Number of empty publishing cycles before the server returns a keep-alive message.")]
            get;
            set;
        }

        /// <summary>
        /// Number of missing publishing cycles before the server closes the subscription.
        /// </summary>
        int LifetimeCount
        {
            // This is also a count of publishing cycles. When RequireMinimumRevisedLifetimeCount
            // is set, the revised value must be at least 3 times the revised KeepAliveCount.
            [Description("Number of missing publishing cycles before the server closes the subscription.")]
            get;
            set;
        }

        /// <summary>
        /// Maximum lifetime due time. For server overflow protection.
        /// </summary>
        double MaxLifetimeDueTime
        {
            // This is a double, unlike the int intervals around it.
            [Description("Maximum lifetime due time. For server overflow protection.")]
            get;
            set;
        }

        /// <summary>
        /// Capacity of the queue that holds publish status changes.
        /// </summary>
        int PublishStatusChangedQueueLimit
        {
            // This sets the capacity of the publish status queue, counted in entries.
            [Description("Capacity of the queue that holds publish status changes.")]
            get;
            set;
        }

        /// <summary>
        /// Enforces that the revised lifetime count returned by the server is at least 3 times the revised keep alive count.
        /// </summary>
        bool RequireMinimumRevisedLifetimeCount
        {
            // For example, a revised keep-alive count of 10 requires a revised lifetime count of
            // at least 30, so 29 fails the check.
            [Description("Enforces that the revised lifetime count returned by the server is at least 3 times the revised keep alive count.")]
            get;
            set;
        }

        /// <summary>
        /// A delay before the component will try to recreate the subscription (in milliseconds).
        /// </summary>
        int RetrialDelay
        {
            // This value is in milliseconds and applies to recreating subscriptions. It is
            // separate from the session RetrialDelay.
            [Description("A delay before the component will try to recreate the subscription (in milliseconds).")]
            get;
            set;
        }
    }

    #endregion // UAClientSubscriptionParameters


    #region "Interface UADiscoveryParameters"

    /// <summary>
    /// <c>UADiscoveryParameters</c> interface.
    /// Contains parameters that influence the behavior of the component for OPC-UA discovery.
    /// </summary>
    [CLSCompliant(false)]
    [ComVisible(true)]
    [Guid("23D76E10-3379-4A29-B178-2452CBC404E0")]
    [InterfaceKind(ComInterfaceKind.CustomVisibleDual)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Description("Contains parameters that influence the behavior of the component for OPC-UA discovery.")]
    [MembersFrom(typeof(_Parameters))]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
    [SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
    public interface _UADiscoveryParameters
    {
        // Make FxCop happy:
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
        [Description("Gets the Type of the current instance.")]
        [CanBeNull]
        new Type GetType();

        /// <summary>
        /// The display string for the current object.
        /// </summary>
        [CanBeNull]
        [DispId(0)]
        string DisplayString
        {
            // DispId(0) makes this the default member for late-bound COM callers, and the value
            // may be null.
            [Description("The display string for the current object.")]
            get;
        }

        /// <summary>
        /// A symbolic name of the current parameter combination if it has a standard name. Empty otherwise.
        /// </summary>
        [NotNull]
        string StandardName
        {
            // The getter is never null and is empty when there is no standard name, while the
            // setter accepts null.
            [Description("A symbolic name of the current parameter combination if it has a standard name. Empty otherwise.")]
            get;
            [CanBeNull]
            set;
        }

        /// <summary>
        /// Check the application description.
        /// </summary>
        bool CheckApplicationDescription
        {
            [Description("Check the application description.")]
            get;
            set;
        }

        /// <summary>
        /// A maximum time a server discovery can take (in milliseconds).
        /// </summary>
        int DiscoveryTimeout
        {
            // This value is an int in milliseconds.
            [Description("A maximum time a server discovery can take (in milliseconds).")]
            get;
            set;
        }

        /// <summary>
        /// When set to true, the server discovery will be attempted on configured discovery endpoints simultaneously.
        /// </summary>
        bool ParallelDiscovery
        {
            // When this is false, the configured discovery endpoints are tried one after another
            // instead of simultaneously.
            [Description("When set to true, the server discovery will be attempted on configured discovery endpoints simultaneously.")]
            get;
            set;
        }
    }

    #endregion // UADiscoveryParameters


    #region "Interface UAEndpointDescriptionChecks"

    /// <summary>
    /// <c>UAEndpointDescriptionChecks</c> interface.
    /// Configures checks on an endpoint description.
    /// </summary>
    [CLSCompliant(false)]
    [ComVisible(true)]
    [Guid("DC62DE51-E00E-449B-879C-920F16E4B4A3")]
    [InterfaceKind(ComInterfaceKind.CustomVisibleDual)]
    [Description("Configures checks on an endpoint description.")]
    [MembersFrom(typeof(_Parameters))]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
    public interface _UAEndpointDescriptionChecks
    {
        // Make FxCop happy:
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
        [Description("Gets the Type of the current instance.")]
        [CanBeNull]
        new Type GetType();

        /// <summary>
        /// The display string for the current object.
        /// </summary>
        [CanBeNull]
        [DispId(0)]
        string DisplayString
        {
            // This interface has no explicit InterfaceType attribute, so it gets the interop
            // default, which is dual. It is also the type of the EndpointDescriptionChecks
            // property in the session interfaces.
            [Description("The display string for the current object.")]
            get;
        }

        /// <summary>
        /// A symbolic name of the current parameter combination if it has a standard name. Empty otherwise.
        /// </summary>
        [NotNull]
        string StandardName
        {
            // The getter is never null and is empty when there is no standard name, while the
            // setter accepts null.
            [Description("A symbolic name of the current parameter combination if it has a standard name. Empty otherwise.")]
            get;
            [CanBeNull]
            set;
        }

        /// <summary>
        /// Check the endpoint URL.
        /// </summary>
        bool CheckEndpointUrl
        {
            [Description("Check the endpoint URL.")]
            get;
            set;
        }

        /// <summary>
        /// Check the server application description.
        /// </summary>
        bool CheckServerApplication
        {
            [Description("Check the server application description.")]
            get;
            set;
        }

        /// <summary>
        /// Check the server certificate.
        /// </summary>
        bool CheckServerCertificate
        {
            [Description("Check the server certificate.")]
            get;
            set;
        }

        /// <summary>
        /// Check the security mode.
        /// </summary>
        bool CheckSecurityMode
        {
            [Description("Check the security mode.")]
            get;
            set;
        }

        /// <summary>
        /// Check the security policy URI.
        /// </summary>
        bool CheckSecurityPolicyUri
        {
            [Description("Check the security policy URI.")]
            get;
            set;
        }

        /// <summary>
        /// Check the user identity tokens.
        /// </summary>
        bool CheckUserIdentityTokens
        {
            [Description("Check the user identity tokens.")]
            get;
            set;
        }

        /// <summary>
        /// Check the transport profile URI.
        /// </summary>
        bool CheckTransportProfileUri
        {
            [Description("Check the transport profile URI.")]
            get;
            set;
        }

        /// <summary>
        /// Enforces that the host name in the endpoint URL returned by the server must match with the domain names in the server certificate.
        /// </summary>
        bool RequireHostMatchCertificate
        {
            // This is the endpoint-description counterpart of the session-level
            // CheckEndpointDomain, and it applies to the URL the server returns.
            [Description("Enforces that the host name in the endpoint URL returned by the server must match with the domain names in the server certificate.")]
            get;
            set;
        }

        /// <summary>
        /// Enforce that the server provides valid discovery URLs.
        /// </summary>
        bool RequireValidDiscoveryUrls
        {
            [Description("Enforce that the server provides a valid server nonce.")]
            get;
            set;
        }

        /// <summary>
        /// Match URLs strictly.
        /// </summary>
        bool UseStrictUrlMatch
        {
            [Description("Match URLs strictly.")]
            get;
            set;
        }
    }

    #endregion // UAEndpointDescriptionChecks


    #region "Interface UAEnhancedSessionParameters"

    /// <summary>
    /// <c>UAEnhancedSessionParameters</c> interface.
    /// Contains parameters that influence the behavior of the component on the enhanced session level.
    /// </summary>
    [CLSCompliant(false)]
    [ComVisible(true)]
    [Guid("2EAA2DB0-9563-4509-8E3B-42DD933A6B59")]
    [InterfaceKind(ComInterfaceKind.CustomVisibleDual)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Description("Contains parameters that influence the behavior of the component on the enhanced session level.")]
    [MembersFrom(typeof(_UAClientSessionParameters))]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
    [SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
    public interface _UAEnhancedSessionParameters
    {
        // Make FxCop happy:
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
        [Description("Gets the Type of the current instance.")]
        [CanBeNull]
        new Type GetType();

        /// <summary>
        /// The display string for the current object.
        /// </summary>
        [CanBeNull]
        [DispId(0)]
        string DisplayString
        {
            // This interface repeats every member of the session parameters interface in the same
            // order and appends its own members at the end. COM clients bind to vtable slots by
            // declaration order, so inserting or reordering members here would shift the slots
            // that existing binary clients call.
            [Description("The display string for the current object.")]
            get;
        }

        /// <summary>
        /// A symbolic name of the current parameter combination if it has a standard name. Empty otherwise.
        /// </summary>
        [NotNull]
        string StandardName
        {
            // The getter is never null and is empty when there is no standard name, while the
            // setter accepts null.
            [Description("A symbolic name of the current parameter combination if it has a standard name. Empty otherwise.")]
            get;
            [CanBeNull]
            set;
        }

        /// <summary>
        /// Maximum number of acknowledged sequence numbers kept on the client.
        /// </summary>
        int AcknowledgedMessagesLimit
        {
            [Description("Maximum number of acknowledged sequence numbers kept on the client.")]
            get;
            set;
        }

        /// <summary>
        /// Determines whether the component can interact with the user when checking the host name in the endpoint URL with the domain names in the server certificate.
        /// </summary>
        bool AllowEndpointDomainPrompt
        {
            [Description("Determines whether the component can interact with the user when checking the host name in the endpoint URL with the domain names in the server certificate.")]
            get;
            set;
        }

        /// <summary>
        /// <c>CertificateAcceptancePolicy</c> property.
        /// Determines which server certificates are accepted.
        /// </summary>
        [InvalidValue(null, typeof(ArgumentNullException))]
        [NotNull]
        UACertificateAcceptancePolicy CertificateAcceptancePolicy
        {
            [Description("Determines which server certificates are accepted.")]
            get;
            set;
            // The value returned from the getter cannot be NULL.
            // The value passed to the setter cannot be NULL.
        }

        /// <summary>
        /// Check the available sequence numbers in the Publish or Republish response.
        /// </summary>
        bool CheckAvailableSequenceNumbers
        {
            [Description("Check the available sequence numbers in the Publish or Republish response.")]
            get;
            set;
        }

        /// <summary>
        /// Check that browse results.
        /// </summary>
        bool CheckBrowseResults
        {
            [Description("Check that browse results.")]
            get;
            set;
        }

        /// <summary>
        /// Check that the host name in the endpoint URL matches with the domain names in the server certificate.
        /// </summary>
        bool CheckEndpointDomain
        {
            [Description("Check that the host name in the endpoint URL matches with the domain names in the server certificate.")]
            get;
            set;
        }

        /// <summary>
        /// Check the notification message in Publish or Republish responses.
        /// </summary>
        bool CheckNotificationMessage
        {
            [Description("Check the notification message in Publish or Republish responses.")]
            get;
            set;
        }

        /// <summary>
        /// Check the session ID.
        /// </summary>
        bool CheckSessionId
        {
            [Description("Check the session ID.")]
            get;
            set;
        }

        /// <summary>
        /// A timeout for closing the session (in milliseconds).
        /// </summary>
        int CloseTimeout
        {
            [Description("A timeout for closing the session (in milliseconds).")]
            get;
            set;
        }

        /// <summary>
        /// <c>UADiagnosticsMasks</c> property.
        /// The types of vendor-specific diagnostics to be returned by the server in the responses.
        /// </summary>
        UADiagnosticsMasks DiagnosticsMasks
        {
            [Description("The types of vendor-specific diagnostics to be returned by the server in the responses.")]
            get;
            set;
        }

        /// <summary>
        /// <c>EndpointDescriptionChecks</c> property.
        /// Configures checks on an endpoint description.
        /// </summary>
        [InvalidValue(null, typeof(ArgumentNullException))]
        [NotNull]
        UAEndpointDescriptionChecks EndpointDescriptionChecks
        {
            [Description("Configures checks on an endpoint description.")]
            get;
            set;
            // The value returned from the getter cannot be NULL.
            // The value passed to the setter cannot be NULL.
        }

        /// <summary>
        /// <c>EndpointSelectionPolicy</c> property.
        /// Determines how the UA client chooses the endpoint from the endpoints provided by the UA server.
        /// </summary>
        [InvalidValue(null, typeof(ArgumentNullException))]
        [NotNull]
        UAEndpointSelectionPolicy EndpointSelectionPolicy
        {
            [Description("Determines how the UA client chooses the endpoint from the endpoints provided by the UA server.")]
            get;
            set;
            // The value returned from the getter cannot be NULL.
            // The value passed to the setter cannot be NULL.
        }

        /// <summary>
        /// A timeout for endpoint selection (in milliseconds).
        /// </summary>
        int EndpointSelectionTimeout
        {
            [Description("A timeout for endpoint selection (in milliseconds).")]
            get;
            set;
        }

        /// <summary>
        /// How frequently the server is pinged to see if communication is still working (in milliseconds).
        /// </summary>
        int KeepAliveInterval
        {
            [Description("How frequently the server is pinged to see if communication is still working (in milliseconds).")]
            get;
            set;
        }

        /// <summary>
        /// Keep alive interval used when a debugger is attached (in milliseconds).
        /// </summary>
        int KeepAliveIntervalDebug
        {
            [Description("Keep alive interval used when a debugger is attached (in milliseconds).")]
            get;
            set;
        }

        /// <summary>
        /// <c>LocaleId</c> property.
        /// Locale id to be used by the server for localized strings.
        /// </summary>
        [NotNull]
        string LocaleId
        {
            [Description("Locale id to be used by the server for localized strings.")]
            get;
            [CanBeNull]
            set;
            // The value returned from the getter cannot be NULL.
            // The value passed to the setter can be NULL.
        }

        /// <summary>
        /// Maximum number of messages kept that are not OK to receive again.
        /// </summary>
        int PendingMessagesLimit
        {
            [Description("Maximum number of messages kept that are not OK to receive again.")]
            get;
            set;
        }

        /// <summary>
        /// Enforces that the server must provide software certificates matching the product URIs.
        /// </summary>
        bool RequireMatchingServerSoftwareCertificates
        {
            [Description("Enforces that the server must provide software certificates matching the product URIs.")]
            get;
            set;
        }

        /// <summary>
        /// Enforce that the server returns a non-empty signature.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "NonEmpty")]
        bool RequireNonEmptyServerSignature
        {
            [Description("Enforce that the server returns a non-empty signature.")]
            get;
            set;
        }

        /// <summary>
        /// Enforce that the endpoints returned by the server when creating a session match those returned from the discovery endpoint.
        /// </summary>
        bool RequireServerEndpointsMatchDiscovery
        {
            [Description("Enforce that the endpoints returned by the server when creating a session match those returned from the discovery endpoint.")]
            get;
            set;
        }

        /// <summary>
        /// Enforce that the server provides the source and/or server timestamps as requested.
        /// </summary>
        bool RequireTimestampsAsRequested
        {
            [Description("Enforce that the server provides the source and/or server timestamps as requested.")]
            get;
            set;
        }

        /// <summary>
        /// Enforce that the server provides a unique authentication token.
        /// </summary>
        bool RequireUniqueAuthenticationToken
        {
            [Description("Enforce that the server provides a unique authentication token.")]
            get;
            set;
        }

        /// <summary>
        /// Enforce that the server provides a unique server nonce.
        /// </summary>
        bool RequireUniqueServerNonce
        {
            [Description("Enforce that the server provides a unique server nonce.")]
            get;
            set;
        }

        /// <summary>
        /// Enforce that the server provides a valid authentication token.
        /// </summary>
        bool RequireValidAuthenticationToken
        {
            [Description("Enforce that the server provides a valid authentication token.")]
            get;
            set;
        }

        /// <summary>
        /// Enforce that the server provides a valid server nonce.
        /// </summary>
        bool RequireValidServerNonce
        {
            [Description("Enforce that the server provides a valid server nonce.")]
            get;
            set;
        }

        /// <summary>
        /// A delay before the component will try to reconnect the session (in milliseconds).
        /// </summary>
        int RetrialDelay
        {
            [Description("A delay before the component will try to reconnect the session (in milliseconds).")]
            get;
            set;
        }

        /// <summary>
        /// Sanitize the reference descriptions (from browsing).
        /// </summary>
        bool SanitizeReferenceDescriptions
        {
            [Description("Sanitize the reference descriptions (from browsing).")]
            get;
            set;
        }

        /// <summary>
        /// Determines whether the component will automatically attempt to select the best endpoint.
        /// </summary>
        bool SelectBestEndpoint
        {
            [Description("Determines whether the component will automatically attempt to select the best endpoint.")]
            get;
            set;
        }

        /// <summary>
        /// A session connect timeout (in milliseconds).
        /// </summary>
        int SessionConnectTimeout
        {
            [Description("A session connect timeout (in milliseconds).")]
            get;
            set;
        }

        /// <summary>
        /// A session timeout (in milliseconds).
        /// </summary>
        int SessionTimeout
        {
            [Description("A session timeout (in milliseconds).")]
            get;
            set;
        }

        /// <summary>
        /// Shortest allowed revised session timeout (in milliseconds).
        /// </summary>
        double ShortestAllowedRevisedSessionTimeout
        {
            [Description("Shortest allowed revised session timeout (in milliseconds).")]
            get;
            set;
        }

        /// <summary>
        /// Whether to update the endpoint description with information from the server's discovery endpoint.
        /// </summary>
        bool UpdateEndpointBeforeConnect
        {
            [Description("Whether to update the endpoint description with information from the server's discovery endpoint.")]
            get;
            set;
        }

        /// <summary>
        /// <c>UserIdentity</c> property.
        /// Specifies user's identity, using one or more user token infos.
        /// </summary>
        [SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId="CheckSpelling_infos")]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [NotNull]
        BriviNex.BaseLib.IdentityModel.User.UserIdentity UserIdentity
        {
            [Description("Specifies user's identity, using one or more user token infos.")]
            get;
            set;
            // The value returned from the getter cannot be NULL.
            // The value passed to the setter cannot be NULL.
        }

        /// <summary>
        /// Retrial delay after server shutdown (in milliseconds).
        /// </summary>
        int ServerShutdownRetrialDelay
        {
            // The members added by the enhanced session interface start here, after all the
            // repeated session members. New members should also go at the end so that earlier slot
            // positions stay fixed.
            [Description("Retrial delay after server shutdown (in milliseconds).")]
            get;
            set;
        }

        /// <summary>
        /// How frequently the client samples the server status information (in milliseconds).
        /// </summary>
        int StatusSubscriptionSamplingInterval
        {
            // This value is in milliseconds and sets how often the server status information is
            // sampled.
            [Description("How frequently the client samples the server status information (in milliseconds).")]
            get;
            set;
        }
    }

    #endregion // UAEnhancedSessionParameters
} // namespace BriviNex.EasyOpc.UA.Engine
