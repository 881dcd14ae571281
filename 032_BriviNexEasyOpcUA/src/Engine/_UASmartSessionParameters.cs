/*
 * Declares the COM-visible dual interface for per-session settings of the smart client: timeouts
 * and intervals, checks on server responses, endpoint selection and certificate acceptance,
 * diagnostics, locale and user identity, and how long a released session is held. Object-valued
 * members are annotated non-null and list null as an invalid value paired with
 * ArgumentNullException; value-typed members have no null case. Preconditions and postconditions
 * live in the Code Contracts class named by ContractClass, and the fixed Guid and member order
 * form the COM contract.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.Contracts;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.IdentityModel.User;
using JetBrains.Annotations;
using BriviNex.BaseLib.Testing;

namespace BriviNex.EasyOpc.UA.Engine
{
    // ==================================================================
    // INTERFACE: _UASmartSessionParameters

    [CLSCompliant(false)]
    [SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
    [ComVisible(true), Guid("2056DFDF-FEF9-41D7-9A27-C580BAA7D5B1")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [ContractClass(typeof(_UASmartSessionParametersContract))]
    [Description("Contains parameters that influence the behavior of the component on the smart session level.")]
    [InterfaceKind(ComInterfaceKind.Class)]
    [MembersFrom(typeof(_UAEnhancedSessionParameters))]
    public interface _UASmartSessionParameters
    {
        /// <summary>
        /// Declared with new because it hides object.GetType, which exposes the method through the
        /// COM interface.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        [Description("Gets the Type of the current instance.")]
        [CanBeNull]
        new System.Type GetType();

        /// <summary>
        /// DispId 0 makes this the default member for late-bound callers.
        /// </summary>
        [DispId(0)]
        [CanBeNull]
        string DisplayString { [Description("The display string for the current object.")] get; }

        /// <summary>
        /// A non-null getter with a nullable setter means an implementation must turn null into a
        /// non-null name.
        /// </summary>
        [NotNull]
        string StandardName { [Description("A symbolic name of the current parameter combination if it has a standard name. Empty otherwise.")] get; [CanBeNull] set; }

        /// <summary>
        /// This limit and PendingMessagesLimit are counts of messages, not milliseconds like most
        /// int members here.
        /// </summary>
        int AcknowledgedMessagesLimit { [Description("Maximum number of acknowledged sequence numbers kept on the client.")] get; set; }

        /// <summary>
        /// Pairs with CheckEndpointDomain, which performs the host-name comparison that this prompt
        /// concerns.
        /// </summary>
        bool AllowEndpointDomainPrompt { [Description("Determines whether the component can interact with the user when checking the host name in the endpoint URL with the domain names in the server certificate.")] get; set; }

        /// <summary>
        /// The policy object must stay non-null; null is listed as invalid together with
        /// ArgumentNullException.
        /// </summary>
        [NotNull]
        [InvalidValue(null, typeof(ArgumentNullException))]
        UACertificateAcceptancePolicy CertificateAcceptancePolicy { [Description("Determines which server certificates are accepted.")] get; set; }

        /// <summary>
        /// The Check and Require flags are independent booleans in this interface; how each one is
        /// applied is left to the implementing session.
        /// </summary>
        bool CheckAvailableSequenceNumbers { [Description("Check the available sequence numbers in the Publish or Republish response.")] get; set; }

        bool CheckBrowseResults { [Description("Check that browse results.")] get; set; }

        bool CheckEndpointDomain { [Description("Check that the host name in the endpoint URL matches with the domain names in the server certificate.")] get; set; }

        bool CheckNotificationMessage { [Description("Check the notification message in Publish or Republish responses.")] get; set; }

        bool CheckSessionId { [Description("Check the session ID.")] get; set; }

        /// <summary>
        /// Timeouts, intervals and delays here are int milliseconds, capped at 2147483647 ms, about
        /// 24.8 days; 30000 means 30 seconds.
        /// </summary>
        int CloseTimeout { [Description("A timeout for closing the session (in milliseconds).")] get; set; }

        UADiagnosticsMasks DiagnosticsMasks { [Description("The types of vendor-specific diagnostics to be returned by the server in the responses.")] get; set; }

        /// <summary>
        /// Like the selection policy below, this object-valued member must not be set to null.
        /// </summary>
        [NotNull]
        [InvalidValue(null, typeof(ArgumentNullException))]
        UAEndpointDescriptionChecks EndpointDescriptionChecks { [Description("Configures checks on an endpoint description.")] get; set; }

        [NotNull]
        [InvalidValue(null, typeof(ArgumentNullException))]
        UAEndpointSelectionPolicy EndpointSelectionPolicy { [Description("Determines how the UA client chooses the endpoint from the endpoints provided by the UA server.")] get; set; }

        int EndpointSelectionTimeout { [Description("A timeout for endpoint selection (in milliseconds).")] get; set; }

        /// <summary>
        /// The implementation uses this value normally and KeepAliveIntervalDebug while a debugger
        /// is attached, so both need sensible values.
        /// </summary>
        int KeepAliveInterval { [Description("How frequently the server is pinged to see if communication is still working (in milliseconds).")] get; set; }

        int KeepAliveIntervalDebug { [Description("Keep alive interval used when a debugger is attached (in milliseconds).")] get; set; }

        /// <summary>
        /// The getter never returns null although null may be assigned, so an unset locale is seen
        /// as a non-null string.
        /// </summary>
        [NotNull]
        string LocaleId { [Description("Locale id to be used by the server for localized strings.")] get; [CanBeNull] set; }

        int PendingMessagesLimit { [Description("Maximum number of messages kept that are not OK to receive again.")] get; set; }

        bool RequireMatchingServerSoftwareCertificates { [Description("Enforces that the server must provide software certificates matching the product URIs.")] get; set; }

        /// <summary>
        /// CA1702 is suppressed so the compound NonEmpty keeps its casing in the public name.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "NonEmpty")]
        bool RequireNonEmptyServerSignature { [Description("Enforce that the server returns a non-empty signature.")] get; set; }

        bool RequireServerEndpointsMatchDiscovery { [Description("Enforce that the endpoints returned by the server when creating a session match those returned from the discovery endpoint.")] get; set; }

        bool RequireTimestampsAsRequested { [Description("Enforce that the server provides the source and/or server timestamps as requested.")] get; set; }

        bool RequireUniqueAuthenticationToken { [Description("Enforce that the server provides a unique authentication token.")] get; set; }

        bool RequireUniqueServerNonce { [Description("Enforce that the server provides a unique server nonce.")] get; set; }

        bool RequireValidAuthenticationToken { [Description("Enforce that the server provides a valid authentication token.")] get; set; }

        bool RequireValidServerNonce { [Description("Enforce that the server provides a valid server nonce.")] get; set; }

        /// <summary>
        /// This delay governs session reconnection and is separate from the engine-level
        /// RetrialDelay used after startup failures and from ServerShutdownRetrialDelay.
        /// </summary>
        int RetrialDelay { [Description("A delay before the component will try to reconnect the session (in milliseconds).")] get; set; }

        bool SanitizeReferenceDescriptions { [Description("Sanitize the reference descriptions (from browsing).")] get; set; }

        bool SelectBestEndpoint { [Description("Determines whether the component will automatically attempt to select the best endpoint.")] get; set; }

        int SessionConnectTimeout { [Description("A session connect timeout (in milliseconds).")] get; set; }

        int SessionTimeout { [Description("A session timeout (in milliseconds).")] get; set; }

        /// <summary>
        /// SessionTimeout is an int, but this floor is a double, both in milliseconds; with a floor
        /// of 10000.0, a server revising a timeout to 5000 ms falls below it.
        /// </summary>
        double ShortestAllowedRevisedSessionTimeout { [Description("Shortest allowed revised session timeout (in milliseconds).")] get; set; }

        bool UpdateEndpointBeforeConnect { [Description("Whether to update the endpoint description with information from the server's discovery endpoint.")] get; set; }

        /// <summary>
        /// The CX5202 suppression concerns the wording of the description; the identity object
        /// itself must be non-null.
        /// </summary>
        [SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId = "CheckSpelling_infos")]
        [NotNull]
        [InvalidValue(null, typeof(ArgumentNullException))]
        UserIdentity UserIdentity { [Description("Specifies user's identity, using one or more user token infos.")] get; set; }

        /// <summary>
        /// Applies after a server shutdown, separately from the general RetrialDelay, so the two
        /// can be tuned apart.
        /// </summary>
        int ServerShutdownRetrialDelay { [Description("Retrial delay after server shutdown (in milliseconds).")] get; set; }

        /// <summary>
        /// In milliseconds like the other intervals; 1000 samples server status once a second.
        /// </summary>
        int StatusSubscriptionSamplingInterval { [Description("How frequently the client samples the server status information (in milliseconds).")] get; set; }

        /// <summary>
        /// A minimum, not an exact lifetime: a released session object may live longer, and 0 sets
        /// no lower bound.
        /// </summary>
        int HoldPeriod { [Description("After a session object is released, it will be maintained at least for the time period specified here. In milliseconds.")] get; set; }
    }
}
