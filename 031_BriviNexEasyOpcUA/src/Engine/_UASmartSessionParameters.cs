/*
 * Declares the COM-visible dual interface for per-session client settings. These cover timeouts
 * and intervals, keep-alive, limits on kept sequence numbers and messages, endpoint selection,
 * certificate acceptance, and user identity. A set of Check and Require booleans makes the client
 * verify or enforce parts of server responses. As in the engine-level interface, it also
 * redeclares the System.Object members and a default DisplayString for late-bound callers. Its
 * GUID and member order make up the COM contract that existing clients rely on.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

using JetBrains.Annotations;

using BriviNex.BaseLib;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.IdentityModel.User;
using BriviNex.BaseLib.Testing;

#endregion

namespace BriviNex.EasyOpc.UA.Engine
{
    /// <summary>
    ///   Contains parameters that influence the behavior of the component on the smart session level.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
    [SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [ComVisible(true), Guid("2056DFDF-FEF9-41D7-9A27-C580BAA7D5B1")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual), InterfaceKind(ComInterfaceKind.Normal)]
    [Description("Contains parameters that influence the behavior of the component on the smart session level.")]
    [MembersFrom(typeof(_UAEnhancedSessionParameters))]
    [CLSCompliant(false)]
    public interface _UASmartSessionParameters
    {
        /// <summary>
        /// The System.Object members are redeclared because a COM interface does not inherit them.
        /// Each one occupies a vtable slot of the dual interface, so moving or inserting members
        /// breaks early-bound clients compiled against the current layout.
        /// </summary>
        [Description("Returns a string that represents the current object.")]
        [CanBeNull]
        string ToString();
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "obj")]
        [Description("Determines whether the specified object is equal to the current object.")]
        bool Equals([CanBeNull] object obj);
        [Description("Returns a hash code for the current object.")]
        int GetHashCode();
        [CanBeNull]
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
        [Description("Gets the Type of the current instance.")]
        Type GetType();
        /// <summary>
        /// DispId 0 makes this the default member for automation callers.
        /// </summary>
        [DispId(0)]
        [CanBeNull]
        string DisplayString { [Description("The display string for the current object.")] get; }
        /// <summary>
        /// The getter is annotated never-null while the setter accepts null; the annotations are
        /// analysis hints only and are not enforced at run time.
        /// </summary>
        [NotNull]
        string StandardName { [Description("A symbolic name of the current parameter combination if it has a standard name. Empty otherwise.")] get; [param: CanBeNull]set; }
        /// <summary>
        /// This and PendingMessagesLimit are counts of kept items, unlike most other int members
        /// here, which are millisecond durations.
        /// </summary>
        int AcknowledgedMessagesLimit { [Description("Maximum number of acknowledged sequence numbers kept on the client.")] get; set; }
        bool AllowEndpointDomainPrompt { [Description("Determines whether the component can interact with the user when checking the host name in the endpoint URL with the domain names in the server certificate.")] get; set; }
        /// <summary>
        /// InvalidValue declares null as an invalid value for this property, paired with
        /// ArgumentNullException, in line with its NotNull annotation. EndpointDescriptionChecks,
        /// EndpointSelectionPolicy and UserIdentity carry the same pair, so these four take an
        /// object rather than being cleared.
        /// </summary>
        [NotNull]
        [InvalidValue(null, typeof(ArgumentNullException))]
        UACertificateAcceptancePolicy CertificateAcceptancePolicy { [Description("Determines which server certificates are accepted.")] get; set; }
        /// <summary>
        /// The Check booleans from here through CheckSessionId each switch one verification of
        /// server responses or browse results on or off independently of the others.
        /// </summary>
        bool CheckAvailableSequenceNumbers { [Description("Check the available sequence numbers in the Publish or Republish response.")] get; set; }
        bool CheckBrowseResults { [Description("Check that browse results.")] get; set; }
        bool CheckEndpointDomain { [Description("Check that the host name in the endpoint URL matches with the domain names in the server certificate.")] get; set; }
        bool CheckNotificationMessage { [Description("Check the notification message in Publish or Republish responses.")] get; set; }
        bool CheckSessionId { [Description("Check the session ID.")] get; set; }
        int CloseTimeout { [Description("A timeout for closing the session (in milliseconds).")] get; set; }
        UADiagnosticsMasks DiagnosticsMasks { [Description("The types of vendor-specific diagnostics to be returned by the server in the responses.")] get; set; }
        [NotNull]
        [InvalidValue(null, typeof(ArgumentNullException))]
        UAEndpointDescriptionChecks EndpointDescriptionChecks { [Description("Configures checks on an endpoint description.")] get; set; }
        [NotNull]
        [InvalidValue(null, typeof(ArgumentNullException))]
        UAEndpointSelectionPolicy EndpointSelectionPolicy { [Description("Determines how the UA client chooses the endpoint from the endpoints provided by the UA server.")] get; set; }
        int EndpointSelectionTimeout { [Description("A timeout for endpoint selection (in milliseconds).")] get; set; }
        /// <summary>
        /// This works together with KeepAliveIntervalDebug below, which the descriptions name as
        /// the interval used when a debugger is attached, so changing only one of the two may not
        /// affect both kinds of run.
        /// </summary>
        int KeepAliveInterval { [Description("How frequently the server is pinged to see if communication is still working (in milliseconds).")] get; set; }
        int KeepAliveIntervalDebug { [Description("Keep alive interval used when a debugger is attached (in milliseconds).")] get; set; }
        [NotNull]
        string LocaleId { [Description("Locale id to be used by the server for localized strings.")] get; [param: CanBeNull]set; }
        int PendingMessagesLimit { [Description("Maximum number of messages kept that are not OK to receive again.")] get; set; }
        /// <summary>
        /// The Require flags from here through RequireValidServerNonce are independent booleans,
        /// each enforcing one condition on what the server returns; they form a separate group from
        /// the Check flags above.
        /// </summary>
        bool RequireMatchingServerSoftwareCertificates { [Description("Enforces that the server must provide software certificates matching the product URIs.")] get; set; }
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "NonEmpty")]
        bool RequireNonEmptyServerSignature { [Description("Enforce that the server returns a non-empty signature.")] get; set; }
        bool RequireServerEndpointsMatchDiscovery { [Description("Enforce that the endpoints returned by the server when creating a session match those returned from the discovery endpoint.")] get; set; }
        bool RequireTimestampsAsRequested { [Description("Enforce that the server provides the source and/or server timestamps as requested.")] get; set; }
        bool RequireUniqueAuthenticationToken { [Description("Enforce that the server provides a unique authentication token.")] get; set; }
        bool RequireUniqueServerNonce { [Description("Enforce that the server provides a unique server nonce.")] get; set; }
        bool RequireValidAuthenticationToken { [Description("Enforce that the server provides a valid authentication token.")] get; set; }
        bool RequireValidServerNonce { [Description("Enforce that the server provides a valid server nonce.")] get; set; }
        /// <summary>
        /// This shares its name with the engine-level RetrialDelay but is a separate setting: it
        /// delays reconnection of a session, not re-initialization of the component.
        /// </summary>
        int RetrialDelay { [Description("A delay before the component will try to reconnect the session (in milliseconds).")] get; set; }
        bool SanitizeReferenceDescriptions { [Description("Sanitize the reference descriptions (from browsing).")] get; set; }
        bool SelectBestEndpoint { [Description("Determines whether the component will automatically attempt to select the best endpoint.")] get; set; }
        int SessionConnectTimeout { [Description("A session connect timeout (in milliseconds).")] get; set; }
        int SessionTimeout { [Description("A session timeout (in milliseconds).")] get; set; }
        /// <summary>
        /// This is the only double among the timing members; the others are int milliseconds, so
        /// code that copies values between them needs a conversion.
        /// </summary>
        double ShortestAllowedRevisedSessionTimeout { [Description("Shortest allowed revised session timeout (in milliseconds).")] get; set; }
        bool UpdateEndpointBeforeConnect { [Description("Whether to update the endpoint description with information from the server's discovery endpoint.")] get; set; }
        /// <summary>
        /// Null is declared invalid here, as for the policy members above. The SuppressMessage only
        /// silences a spelling rule on the description text.
        /// </summary>
        [SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId = "CheckSpelling_infos")]
        [NotNull]
        [InvalidValue(null, typeof(ArgumentNullException))]
        UserIdentity UserIdentity { [Description("Specifies user's identity, using one or more user token infos.")] get; set; }
        /// <summary>
        /// This is separate from RetrialDelay and applies after a server shutdown.
        /// </summary>
        int ServerShutdownRetrialDelay { [Description("Retrial delay after server shutdown (in milliseconds).")] get; set; }
        int StatusSubscriptionSamplingInterval { [Description("How frequently the client samples the server status information (in milliseconds).")] get; set; }
        /// <summary>
        /// This is a lower bound only: the description promises that a released session object is
        /// kept at least this long, not that it goes away when the period ends.
        /// </summary>
        int HoldPeriod { [Description("After a session object is released, it will be maintained at least for the time period specified here. In milliseconds.")] get; set; }
    }
}
