/*
 * Holds the settings for a UA client session as a mutable, serializable value object. The settings
 * cover timeouts, keep-alive intervals, flags that turn on checks of server responses, and nested
 * objects for certificate acceptance, endpoint description checks, endpoint selection, token
 * selection and user identity. Each scalar setting has a public Default constant, and each nested
 * object comes from a private static property that builds a new instance on every read. Reset
 * writes all of these through the property setters, and both constructors go through those
 * setters, so values set through the API pass the null and range contracts. Equality is
 * structural: ==, != and Equals all reach MembersEqual, and GetHashCode folds in the same members.
 * The ResetX and ShouldSerializeX pairs at the end follow the System.ComponentModel naming pattern
 * that designers find by reflection.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Drawing.Design;
using System.Globalization;
using System.Threading;

using JetBrains.Annotations;

using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Testing;


namespace BriviNex.EasyOpc.UA
{
    /// <summary>
    /// Contains parameters for a UA client session.
    /// </summary>
    /// <remarks>
    /// Default values (when using .NET constructor) have been chosen so that the typical use of the component is as
    /// smooth as possible.
    /// </remarks>
    [Serializable]
    [Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Designable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Instances(typeof(UAClientSessionParameters))]
    [Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public class UAClientSessionParameters
    {
        /// <summary>
        /// The Default constants are the values Reset applies, and many DefaultValue attributes
        /// below refer to them. Because they are const, their values are compiled into any caller
        /// that references them, so changing one only reaches callers after those callers are
        /// rebuilt.
        /// </summary>
        public const bool DefaultAllowEndpointDomainPrompt = true;
        public const bool DefaultCheckAvailableSequenceNumbers = false;
        public const bool DefaultCheckBrowseResults = false;
        public const bool DefaultCheckEndpointDomain = false;
        public const bool DefaultCheckNotificationMessage = false;
        public const bool DefaultCheckSessionId = false;
        /// <summary>
        /// All int durations here are in milliseconds: 10000 is 10 s to close, 15000 is 15 s for
        /// endpoint selection, 5000 is 5 s between keep-alives, and 60000 is 60 s for both the
        /// connect timeout and the session timeout.
        /// </summary>
        public const int DefaultCloseTimeout = 10000;
        /// <summary>
        /// None is the starting mask, and the FlagsEnumEditor on the DiagnosticsMasks property lets
        /// individual flags be combined with it.
        /// </summary>
        public const UADiagnosticsMasks DefaultDiagnosticsMasks = UADiagnosticsMasks.None;
        public const int DefaultEndpointSelectionTimeout = 15000;
        public const int DefaultKeepAliveInterval = 5000;
        /// <summary>
        /// 24 h × 3600 s × 1000 ms = 86,400,000, which is well inside int's maximum of about 2.147
        /// billion and passes the setter's greater-than-zero contract.
        /// </summary>
        public const int DefaultKeepAliveIntervalDebug = 86400000; // one day
        /// <summary>
        /// The LocaleId setter rejects null but accepts this empty value, so Reset can assign it.
        /// </summary>
        public const string DefaultLocaleId = "";
        public const bool DefaultRequireMatchingServerSoftwareCertificates = false;
        /// <summary>
        /// The suppression only covers the analyzer's casing rule for "NonEmpty" in the name and
        /// has no effect at run time.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "NonEmpty")]
        public const bool DefaultRequireNonEmptyServerSignature = false;
        public const bool DefaultRequireServerEndpointsMatchDiscovery = false;
        public const bool DefaultRequireTimestampsAsRequested = false;
        public const bool DefaultRequireUniqueAuthenticationToken = false;
        public const bool DefaultRequireUniqueServerNonce = false;
        public const bool DefaultRequireValidAuthenticationToken = false;
        public const bool DefaultRequireValidServerNonce = false;
        /// <summary>
        /// RetrialDelay is an auto-property with no contract, so unlike the timeouts that have
        /// backing fields, zero or negative delays are accepted when assigned.
        /// </summary>
        public const int DefaultRetrialDelay = 10000;
        public const bool DefaultSanitizeReferenceDescriptions = false;
        /// <summary>
        /// This and AllowEndpointDomainPrompt are the only flags that default to true; every other
        /// bool default is false.
        /// </summary>
        public const bool DefaultSelectBestEndpoint = true;
        public const int DefaultSessionConnectTimeout = 60000;
        public const int DefaultSessionTimeout = 60000;
        /// <summary>
        /// Typed double rather than int, matching the double property and its
        /// MillisecondsDoubleEditor; 0.0 sets no lower bound.
        /// </summary>
        public const double DefaultShortestAllowedRevisedSessionTimeout = 0.0;
        public const bool DefaultUpdateEndpointBeforeConnect = false;

        /// <summary>
        /// Initializes a new instance of the <c>UAClientSessionParameters</c> class.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UAClientSessionParameters()
        {
            // Reset assigns every property, including the ones whose setters reject null, so a new
            // instance never starts with a null policy, identity or locale. Reset is virtual, so
            // an override in a derived class runs before that class's constructor body has run;
            // this is why analyzer rule CA2214 is suppressed.
            Reset();
        }

        /// <summary>
        /// Initializes a new instance of the <c>UAClientSessionParameters</c> class with provided values.
        /// </summary>
        /// <param name="clientSessionParameters">
        /// The values for the new instance.
        /// </param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UAClientSessionParameters([NotNull] UAClientSessionParameters clientSessionParameters)
        {
            // The source is validated before anything is assigned. A null source throws
            // ArgumentNullException, and a source missing either of the two checked policies
            // throws ArgumentException.
            Contract.Requires<ArgumentNullException>(clientSessionParameters != null, "clientSessionParameters");
            Contract.Requires<ArgumentException>(clientSessionParameters.CertificateAcceptancePolicy != null);
            Contract.Requires<ArgumentException>(clientSessionParameters.EndpointSelectionPolicy != null,
                "The EndpointSelectionPolicy must be specified in the UAClientSessionParameters.");

            // Every assignment below goes through a property setter, so the setter contracts run
            // again on the copied values; for example, CloseTimeout must still be greater than 0.
            AllowEndpointDomainPrompt = clientSessionParameters.AllowEndpointDomainPrompt;
            // The policy is passed to its type's copy constructor, so the new instance holds a new
            // object instead of the source's reference.
            CertificateAcceptancePolicy = new UACertificateAcceptancePolicy(clientSessionParameters.CertificateAcceptancePolicy);
            CheckAvailableSequenceNumbers = clientSessionParameters.CheckAvailableSequenceNumbers;
            CheckBrowseResults = clientSessionParameters.CheckBrowseResults;
            CheckEndpointDomain = clientSessionParameters.CheckEndpointDomain;
            CheckNotificationMessage = clientSessionParameters.CheckNotificationMessage;
            CheckSessionId = clientSessionParameters.CheckSessionId;
            CloseTimeout = clientSessionParameters.CloseTimeout;
            DiagnosticsMasks = clientSessionParameters.DiagnosticsMasks;
            // Unlike the policy objects on the neighbouring lines, this value is assigned directly
            // rather than through a copy constructor.
            EndpointDescriptionChecks = clientSessionParameters.EndpointDescriptionChecks;
            EndpointSelectionPolicy = new UAEndpointSelectionPolicy(clientSessionParameters.EndpointSelectionPolicy);
            EndpointSelectionTimeout = clientSessionParameters.EndpointSelectionTimeout;
            KeepAliveInterval = clientSessionParameters.KeepAliveInterval;
            KeepAliveIntervalDebug = clientSessionParameters.KeepAliveIntervalDebug;
            // Strings are immutable, so sharing the source's LocaleId reference cannot let later
            // changes leak between the two instances.
            LocaleId = clientSessionParameters.LocaleId;
            RequireMatchingServerSoftwareCertificates = clientSessionParameters.RequireMatchingServerSoftwareCertificates;
            RequireNonEmptyServerSignature = clientSessionParameters.RequireNonEmptyServerSignature;
            RequireServerEndpointsMatchDiscovery = clientSessionParameters.RequireServerEndpointsMatchDiscovery;
            RequireTimestampsAsRequested = clientSessionParameters.RequireTimestampsAsRequested;
            RequireUniqueAuthenticationToken = clientSessionParameters.RequireUniqueAuthenticationToken;
            RequireUniqueServerNonce = clientSessionParameters.RequireUniqueServerNonce;
            RequireValidAuthenticationToken = clientSessionParameters.RequireValidAuthenticationToken;
            RequireValidServerNonce = clientSessionParameters.RequireValidServerNonce;
            RetrialDelay = clientSessionParameters.RetrialDelay;
            SanitizeReferenceDescriptions = clientSessionParameters.SanitizeReferenceDescriptions;
            SelectBestEndpoint = clientSessionParameters.SelectBestEndpoint;
            SessionConnectTimeout = clientSessionParameters.SessionConnectTimeout;
            SessionTimeout = clientSessionParameters.SessionTimeout;
            ShortestAllowedRevisedSessionTimeout = clientSessionParameters.ShortestAllowedRevisedSessionTimeout;
            // TokenSelectionPolicy and UserIdentity follow the same pattern as the other policies:
            // each gets a new object built from the source's one.
            TokenSelectionPolicy = new UATokenSelectionPolicy(clientSessionParameters.TokenSelectionPolicy);
            UpdateEndpointBeforeConnect = clientSessionParameters.UpdateEndpointBeforeConnect;
            UserIdentity = new UAUserIdentity(clientSessionParameters.UserIdentity);
        }

        /// <summary>
        /// Determines whether the specified instances of <c>UAClientSessionParameters</c> are equal.
        /// </summary>
        /// <param name="left">
        /// One object to compare.
        /// </param>
        /// <param name="right">
        /// The other object to compare.
        /// </param>
        /// <returns>
        /// True if the specified objects are equal.
        /// </returns>
        public static bool operator ==([CanBeNull] UAClientSessionParameters left, [CanBeNull] UAClientSessionParameters right)
        {
            // The static object.Equals returns true when both arguments are null and false when
            // only one is null. Otherwise it calls the Equals override below, so this operator is
            // value equality and not reference equality.
            return Equals(left, right);
        }

        /// <summary>
        /// Determines whether the specified instances of <c>UAClientSessionParameters</c> are different.
        /// </summary>
        /// <param name="left">
        /// One object to compare.
        /// </param>
        /// <param name="right">
        /// The other object to compare.
        /// </param>
        /// <returns>
        /// True if the specified objects are different.
        /// </returns>
        public static bool operator !=([CanBeNull] UAClientSessionParameters left, [CanBeNull] UAClientSessionParameters right)
        {
            // Negates the same call, so two null references are never reported as different.
            return !Equals(left, right);
        }

        /// <summary>
        /// Each of these default getters returns a new object on every read. Instances reset by
        /// Reset therefore never share a default policy, and each ShouldSerialize method compares
        /// against a newly made default.
        /// </summary>
        [NotNull]
        private static UACertificateAcceptancePolicy DefaultCertificateAcceptancePolicy
        {
            get { return new UACertificateAcceptancePolicy(); }
        }

        [NotNull]
        private static UAEndpointDescriptionChecks DefaultEndpointDescriptionChecks
        {
            get { return new UAEndpointDescriptionChecks(); }
        }

        [NotNull]
        private static UAEndpointSelectionPolicy DefaultEndpointSelectionPolicy
        {
            get { return new UAEndpointSelectionPolicy(); }
        }

        [NotNull]
        private static UATokenSelectionPolicy DefaultTokenSelectionPolicy
        {
            get { return new UATokenSelectionPolicy(); }
        }

        [NotNull]
        private static UAUserIdentity DefaultUserIdentity
        {
            get { return new UAUserIdentity(); }
        }

        /// <summary>
        /// The literal true matches DefaultAllowEndpointDomainPrompt. The auto-property has no
        /// contract, and Reset sets it to that constant.
        /// </summary>
        [DefaultValue(true)]
        [Description("Determines whether the component can interact with the user when checking the host name in the endpoint URL with the domain names in the server certificate.")]
        public bool AllowEndpointDomainPrompt { get; set; }

        /// <summary>
        /// Backing field for CertificateAcceptancePolicy; the setter keeps it non-null, and Reset
        /// and the copy constructor always fill it.
        /// </summary>
        private UACertificateAcceptancePolicy certificateAcceptancePolicy;
        /// <summary>
        /// Gets or sets the certificate acceptance policy.
        /// </summary>
        /// <value>
        /// The certificate acceptance policy.
        /// </value>
        /// <remarks>
        /// This policy determines which server certificates are accepted.
        /// </remarks>
        [Description("Determines which server certificates are accepted.")]
        [NotNull]
        [InvalidValue(null, "System.Diagnostics.Contracts.__ContractsRuntime+ContractException")]
        public UACertificateAcceptancePolicy CertificateAcceptancePolicy
        {
            get { return certificateAcceptancePolicy; }
            // A failed non-generic Contract.Requires raises the contracts runtime exception named
            // in the InvalidValue attribute, and the field is left unchanged.
            set { Contract.Requires(value != null); certificateAcceptancePolicy = value; }
        }

        /// <summary>
        /// Gets or sets the check for available sequence numbers in the Publish or Republish response.
        /// </summary>
        [Description("Check the available sequence numbers in the Publish or Republish response.")]
        [DefaultValue(false)]
        public bool CheckAvailableSequenceNumbers { get; set; }

        /// <summary>
        /// Gets or sets the check for the browse results.
        /// </summary>
        [Description("Check that browse results.")]
        [DefaultValue(false)]
        public bool CheckBrowseResults { get; set; }

        /// <summary>
        /// Gets or sets the check for the host name in the endpoint URL with the server certificate.
        /// </summary>
        [Description("Check that the host name in the endpoint URL matches with the domain names in the server certificate.")]
        [DefaultValue(false)]
        public bool CheckEndpointDomain { get; set; }

        /// <summary>
        /// Gets or sets the check for the notification message.
        /// </summary>
        [Description("Check the notification message in Publish or Republish responses.")]
        [DefaultValue(false)]
        public bool CheckNotificationMessage { get; set; }

        /// <summary>
        /// Gets or sets the check for the session id.
        /// </summary>
        [Description("Check the session ID.")]
        [DefaultValue(false)]
        public bool CheckSessionId { get; set; }

        /// <summary>
        /// Backing field for CloseTimeout. The setter accepts only strictly positive values, so 0
        /// and Timeout.Infinite (-1) are both rejected, unlike SessionConnectTimeout.
        /// </summary>
        private int closeTimeout;
        /// <summary>
        /// Gets or sets the close timeout (in milliseconds).
        /// </summary>
        [Editor("BriviNex.BaseLib.Design.NonZeroMillisecondsInt32Editor, BriviNex.BaseLibDesign, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
        [Description("A timeout for closing the session (in milliseconds).")]
        [DefaultValue(DefaultCloseTimeout)]
        public int CloseTimeout
        {
            get { return closeTimeout; }
            set { Contract.Requires(value > 0); closeTimeout = value; }
        }

        /// <summary>
        /// Gets or sets the diagnostics masks.
        /// </summary>
        [Editor("BriviNex.BaseLib.Design.FlagsEnumEditor, BriviNex.BaseLibDesign, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
        [Description("The types of vendor-specific diagnostics to be returned by the server in the responses.")]
        [DefaultValue(DefaultDiagnosticsMasks)]
        public UADiagnosticsMasks DiagnosticsMasks { get; set; }

        /// <summary>
        /// Backing field for EndpointDescriptionChecks, kept non-null by the setter. Reset fills it
        /// with a new default object.
        /// </summary>
        private UAEndpointDescriptionChecks endpointDescriptionChecks;
        /// <summary>
        /// Gets or sets the endpoint description checks.
        /// </summary>
        /// <value>
        /// The endpoint description checks.
        /// </value>
        [Description("Configures checks on an endpoint description.")]
        [NotNull]
        [InvalidValue(null, "System.Diagnostics.Contracts.__ContractsRuntime+ContractException")]
        public UAEndpointDescriptionChecks EndpointDescriptionChecks
        {
            get { return endpointDescriptionChecks; }
            set { Contract.Requires(value != null); endpointDescriptionChecks = value; }
        }

        /// <summary>
        /// Backing field for EndpointSelectionPolicy, kept non-null by the setter. The copy
        /// constructor also requires it on the source before copying.
        /// </summary>
        private UAEndpointSelectionPolicy endpointSelectionPolicy;
        /// <summary>
        /// Gets or sets the endpoint selection policy.
        /// </summary>
        /// <value>
        /// The endpoint selection policy.
        /// </value>
        /// <remarks>
        /// This policy determines how the UA client chooses the endpoint from the endpoints provided by the OPC UA server.
        /// </remarks>
        [Description("Determines how the UA client chooses the endpoint from the endpoints provided by the UA server.")]
        [NotNull]
        [InvalidValue(null, "System.Diagnostics.Contracts.__ContractsRuntime+ContractException")]
        public UAEndpointSelectionPolicy EndpointSelectionPolicy
        {
            get { return endpointSelectionPolicy; }
            set { Contract.Requires(value != null); endpointSelectionPolicy = value; }
        }

        /// <summary>
        /// Backing field for EndpointSelectionTimeout; it must be greater than 0, so there is no
        /// infinite value here.
        /// </summary>
        private int endpointSelectionTimeout;
        /// <summary>
        /// Gets or sets the endpoint selection timeout (in milliseconds).
        /// </summary>
        [Editor("BriviNex.BaseLib.Design.NonZeroMillisecondsInt32Editor, BriviNex.BaseLibDesign, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
        [Description("A timeout for endpoint selection (in milliseconds).")]
        [DefaultValue(DefaultEndpointSelectionTimeout)]
        public int EndpointSelectionTimeout
        {
            get { return endpointSelectionTimeout; }
            set { Contract.Requires(value > 0); endpointSelectionTimeout = value; }
        }

        /// <summary>
        /// Backing field for KeepAliveInterval, in milliseconds; the setter requires a value
        /// greater than 0.
        /// </summary>
        private int keepAliveInterval;
        /// <summary>
        /// Gets or sets the keep alive interval (in milliseconds).
        /// </summary>
        [Editor("BriviNex.BaseLib.Design.NonZeroMillisecondsInt32Editor, BriviNex.BaseLibDesign, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
        [Description("How frequently the server is pinged to see if communication is still working (in milliseconds).")]
        [DefaultValue(DefaultKeepAliveInterval)]
        public int KeepAliveInterval
        {
            get { return keepAliveInterval; }
            set { Contract.Requires(value > 0); keepAliveInterval = value; }
        }
        /// <summary>
        /// Backing field for the debug keep-alive interval. It has the same greater-than-zero rule
        /// as KeepAliveInterval, with a default of one day.
        /// </summary>
        private int keepAliveIntervalDebug;
        /// <summary>
        /// Gets or sets the keep-alive interval used in the debug mode (in milliseconds).
        /// </summary>
        [Editor("BriviNex.BaseLib.Design.NonZeroMillisecondsInt32Editor, BriviNex.BaseLibDesign, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
        [Description("Keep alive interval used when a debugger is attached (in milliseconds).")]
        [DefaultValue(DefaultKeepAliveIntervalDebug)]
        public int KeepAliveIntervalDebug
        {
            get { return keepAliveIntervalDebug; }
            set { Contract.Requires(value > 0); keepAliveIntervalDebug = value; }
        }

        /// <summary>
        /// Backing field for LocaleId. The setter rejects null but accepts the empty string, which
        /// is the default.
        /// </summary>
        private string localeId;
        /// <summary>
        /// Gets or sets the locale ID.
        /// </summary>
        [Description("Locale id to be used by the server for localized strings.")]
        [DefaultValue(DefaultLocaleId)]
        [NotNull]
        [InvalidValue(null, "System.Diagnostics.Contracts.__ContractsRuntime+ContractException")]
        public string LocaleId
        {
            get { return localeId; }
            set { Contract.Requires(value != null); localeId = value; }
        }

        /// <summary>
        /// Gets or sets require matching server software certificates.
        /// </summary>
        [Description("Enforces that the server must provide software certificates matching the product URIs.")]
        [DefaultValue(DefaultRequireMatchingServerSoftwareCertificates)]
        public bool RequireMatchingServerSoftwareCertificates { get; set; }

        /// <summary>
        /// Gets or sets require a non-empty server signature.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "NonEmpty")]
        [Description("Enforce that the server returns a non-empty signature.")]
        [DefaultValue(DefaultRequireNonEmptyServerSignature)]
        public bool RequireNonEmptyServerSignature { get; set; }

        /// <summary>
        /// Gets or sets require server endpoints match discovery.
        /// </summary>
        [Description("Enforce that the endpoints returned by the server when creating a session match those returned from the discovery endpoint.")]
        [DefaultValue(DefaultRequireServerEndpointsMatchDiscovery)]
        public bool RequireServerEndpointsMatchDiscovery { get; set; }

        /// <summary>
        /// Gets or sets require timestamps as requested.
        /// </summary>
        [Description("Enforce that the server provides the source and/or server timestamps as requested.")]
        [DefaultValue(DefaultRequireTimestampsAsRequested)]
        public bool RequireTimestampsAsRequested { get; set; }

        /// <summary>
        /// Gets or sets the flag whether the unique authentication token is required.
        /// </summary>
        [Description("Enforce that the server provides a unique authentication token.")]
        [DefaultValue(DefaultRequireUniqueAuthenticationToken)]
        public bool RequireUniqueAuthenticationToken { get; set; }

        /// <summary>
        /// Gets or sets require unique server nonce.
        /// </summary>
        [Description("Enforce that the server provides a unique server nonce.")]
        [DefaultValue(DefaultRequireUniqueServerNonce)]
        public bool RequireUniqueServerNonce { get; set; }

        /// <summary>
        /// Gets or sets require a valid authentication token.
        /// </summary>
        [Description("Enforce that the server provides a valid authentication token.")]
        [DefaultValue(DefaultRequireValidAuthenticationToken)]
        public bool RequireValidAuthenticationToken { get; set; }

        /// <summary>
        /// Gets or sets require a valid server nonce.
        /// </summary>
        [Description("Enforce that the server provides a valid server nonce.")]
        [DefaultValue(DefaultRequireValidServerNonce)]
        public bool RequireValidServerNonce { get; set; }

        /// <summary>
        /// Gets or sets the retrial delay (in milliseconds).
        /// </summary>
        [Editor("BriviNex.BaseLib.Design.MillisecondsInt32Editor, BriviNex.BaseLibDesign, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
        [Description("A delay before the component will try to reconnect the session (in milliseconds).")]
        [DefaultValue(DefaultRetrialDelay)]
        public int RetrialDelay { get; set; }

        /// <summary>
        /// Gets or sets the flag whether to sanitize the reference description.
        /// </summary>
        [Description("Sanitize the reference descriptions (from browsing).")]
        [DefaultValue(DefaultSanitizeReferenceDescriptions)]
        public bool SanitizeReferenceDescriptions { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to select the best endpoint.
        /// </summary>
        /// <value>
        /// <c>true</c> if the best endpoint should be selected; otherwise, <c>false</c>.
        /// </value>
        [Description("Determines whether the component will automatically attempt to select the best endpoint.")]
        [DefaultValue(DefaultSelectBestEndpoint)]
        public bool SelectBestEndpoint { get; set; }

        /// <summary>
        /// Backing field for SessionConnectTimeout. It is the only timeout here that also accepts
        /// Timeout.Infinite.
        /// </summary>
        private int sessionConnectTimeout;
        /// <summary>
        /// Gets or sets the session connect timeout (in milliseconds).
        /// </summary>
        [Editor("BriviNex.BaseLib.Design.NonZeroMillisecondsInt32Editor, BriviNex.BaseLibDesign, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
        [Description("A session connect timeout (in milliseconds).")]
        [DefaultValue(DefaultSessionConnectTimeout)]
        public int SessionConnectTimeout
        {
            get { return sessionConnectTimeout; }
            set
            {
                // The allowed values are -1 (Timeout.Infinite) or any positive value. For example,
                // -1 and 60000 pass, while 0 and -5 fail the contract.
                Contract.Requires(value == Timeout.Infinite || value > 0);
                Contract.Requires(value == Timeout.Infinite || value > 0);
                sessionConnectTimeout = value;
            }
        }

        /// <summary>
        /// Backing field for SessionTimeout; the setter accepts only values greater than 0, so
        /// Timeout.Infinite is rejected.
        /// </summary>
        private int sessionTimeout;
        /// <summary>
        /// Gets or sets the session timeout (in milliseconds).
        /// </summary>
        [Editor("BriviNex.BaseLib.Design.NonZeroMillisecondsInt32Editor, BriviNex.BaseLibDesign, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
        [Description("A session timeout (in milliseconds).")]
        [DefaultValue(DefaultSessionTimeout)]
        public int SessionTimeout
        {
            get { return sessionTimeout; }
            set { Contract.Requires(value > 0); sessionTimeout = value; }
        }

        /// <summary>
        /// Gets or sets the shortest allowed revised session timeout (in milliseconds).
        /// </summary>
        [Editor("BriviNex.BaseLib.Design.MillisecondsDoubleEditor, BriviNex.BaseLibDesign, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
        [Description("Shortest allowed revised session timeout (in milliseconds).")]
        [DefaultValue(DefaultShortestAllowedRevisedSessionTimeout)]
        public double ShortestAllowedRevisedSessionTimeout { get; set; }

        /// <summary>
        /// The backing field is reached through an internal property, so it is not part of the
        /// public API or the property grid. Reset and the copy constructor still assign it, and
        /// equality and hashing include it.
        /// </summary>
        private UATokenSelectionPolicy tokenSelectionPolicy;
        /// <summary>
        /// Gets or sets the token selection policy.
        /// </summary>
        [NotNull]
        internal UATokenSelectionPolicy TokenSelectionPolicy
        {
            get { return tokenSelectionPolicy; }
            set { tokenSelectionPolicy = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to update the endpoint before connect.
        /// </summary>
        /// <value>
        /// <c>true</c> if the endpoint should be updated before connecting; otherwise, <c>false</c>.
        /// </value>
        [Description("Whether to update the endpoint description with information from the server's discovery endpoint.")]
        [DefaultValue(DefaultUpdateEndpointBeforeConnect)]
        public bool UpdateEndpointBeforeConnect { get; set; }

        /// <summary>
        /// Backing field for UserIdentity, kept non-null by the setter. Reset and the copy
        /// constructor each give it its own object.
        /// </summary>
        private UAUserIdentity userIdentity;
        /// <summary>
        /// Gets or sets the user identity.
        /// </summary>
        /// <value>
        /// The user identity.
        /// </value>
        [NotNull]
        [InvalidValue(null, "System.Diagnostics.Contracts.__ContractsRuntime+ContractException")]
        [Description("Specifies user's identity, using one or more user tokens.")]
        public UAUserIdentity UserIdentity
        {
            get { return userIdentity; }
            set { Contract.Requires(value != null); userIdentity = value; }
        }

        /// <summary>
        /// Determines whether the specified object is equal to this instance.
        /// </summary>
        /// <param name="obj">
        /// The object to be compared to this instance.
        /// </param>
        /// <returns>
        /// True if the specified object is equal to this instance.
        /// </returns>
        public override bool Equals([CanBeNull] object obj)
        {
            // A null argument is never equal to an existing instance.
            if (ReferenceEquals(null, obj))
                return false;
            // Same reference: skips the member-by-member comparison.
            if (ReferenceEquals(this, obj))
                return true;
            // The runtime types must match exactly, so a derived instance never equals a base
            // instance even when all base values agree. This keeps a.Equals(b) and b.Equals(a)
            // consistent.
            if (obj.GetType() != GetType())
                return false;
            // The cast cannot fail here because the exact type was checked on the line above.
            return MembersEqual((UAClientSessionParameters) obj);
        }

        /// <summary>
        /// Serves as a hash function for particular type.
        /// </summary>
        /// <returns>
        /// A hash code for the current <see cref="T:System.Object"/>.
        /// </returns>
        public override int GetHashCode()
        {
            // unchecked lets the repeated multiplications wrap on overflow instead of throwing,
            // even when the project is built with overflow checking on.
            unchecked
            {
                // Each step multiplies the running value by 397 and XORs in the next member. For
                // example, AllowEndpointDomainPrompt true gives 0*397 ^ 1 = 1, and CloseTimeout
                // 10000 then gives 397 ^ 10000 = 9885. Reordering the steps changes the resulting
                // values but not whether equal instances hash alike.
                var hashCode = 0;
                hashCode = (hashCode * 397) ^ AllowEndpointDomainPrompt.GetHashCode();
                // int values are XORed in directly because an int's hash code is the int itself.
                hashCode = (hashCode * 397) ^ CloseTimeout;
                hashCode = (hashCode * 397) ^ CheckAvailableSequenceNumbers.GetHashCode();
                hashCode = (hashCode * 397) ^ CheckBrowseResults.GetHashCode();
                hashCode = (hashCode * 397) ^ CheckEndpointDomain.GetHashCode();
                hashCode = (hashCode * 397) ^ CheckNotificationMessage.GetHashCode();
                hashCode = (hashCode * 397) ^ CheckSessionId.GetHashCode();
                hashCode = (hashCode * 397) ^ CloseTimeout.GetHashCode();
                hashCode = (hashCode * 397) ^ DiagnosticsMasks.GetHashCode();
                // Nested objects add their own hash codes, so equal parameter sets hash alike only
                // if those types' GetHashCode agrees with their Equals.
                hashCode = (hashCode * 397) ^ EndpointDescriptionChecks.GetHashCode();
                hashCode = (hashCode * 397) ^ EndpointSelectionPolicy.GetHashCode();
                hashCode = (hashCode * 397) ^ EndpointSelectionTimeout.GetHashCode();
                hashCode = (hashCode * 397) ^ KeepAliveInterval;
                hashCode = (hashCode * 397) ^ KeepAliveIntervalDebug;
                // LocaleId is non-null by its setter contract, so calling GetHashCode on it here
                // relies on that rule.
                hashCode = (hashCode * 397) ^ LocaleId.GetHashCode();
                hashCode = (hashCode * 397) ^ RequireMatchingServerSoftwareCertificates.GetHashCode();
                hashCode = (hashCode * 397) ^ RequireNonEmptyServerSignature.GetHashCode();
                hashCode = (hashCode * 397) ^ RequireServerEndpointsMatchDiscovery.GetHashCode();
                hashCode = (hashCode * 397) ^ RequireTimestampsAsRequested.GetHashCode();
                hashCode = (hashCode * 397) ^ RequireUniqueAuthenticationToken.GetHashCode();
                hashCode = (hashCode * 397) ^ RequireUniqueServerNonce.GetHashCode();
                hashCode = (hashCode * 397) ^ RequireValidAuthenticationToken.GetHashCode();
                hashCode = (hashCode * 397) ^ RequireValidServerNonce.GetHashCode();
                hashCode = (hashCode * 397) ^ RetrialDelay;
                hashCode = (hashCode * 397) ^ SanitizeReferenceDescriptions.GetHashCode();
                hashCode = (hashCode * 397) ^ SelectBestEndpoint.GetHashCode();
                hashCode = (hashCode * 397) ^ SessionConnectTimeout;
                hashCode = (hashCode * 397) ^ SessionTimeout;
                // The double's hash code is used here, which matches the == comparison in
                // MembersEqual for ordinary numbers.
                hashCode = (hashCode * 397) ^ ShortestAllowedRevisedSessionTimeout.GetHashCode();
                hashCode = (hashCode * 397) ^ TokenSelectionPolicy.GetHashCode();
                hashCode = (hashCode * 397) ^ UpdateEndpointBeforeConnect.GetHashCode();
                hashCode = (hashCode * 397) ^ UserIdentity.GetHashCode();
                // Any property added to the class must also be added here and to MembersEqual, or
                // equal instances could end up in different hash buckets.
                return hashCode;
            }
        }

        /// <summary>
        /// Resets the instance back to default values;
        /// </summary>
        public virtual void Reset()
        {
            // Every assignment goes through its setter, and each default satisfies that setter's
            // contract; for example, 10000 > 0 for CloseTimeout and 60000 for
            // SessionConnectTimeout.
            AllowEndpointDomainPrompt = DefaultAllowEndpointDomainPrompt;
            // Each default getter returns a new object, so resetting one instance never ties it to
            // another instance's policy.
            CertificateAcceptancePolicy = DefaultCertificateAcceptancePolicy;
            CheckAvailableSequenceNumbers = DefaultCheckAvailableSequenceNumbers;
            CheckBrowseResults = DefaultCheckBrowseResults;
            CheckEndpointDomain = DefaultCheckEndpointDomain;
            CheckNotificationMessage = DefaultCheckNotificationMessage;
            CheckSessionId = DefaultCheckSessionId;
            CloseTimeout = DefaultCloseTimeout;
            DiagnosticsMasks = DefaultDiagnosticsMasks;
            EndpointDescriptionChecks = DefaultEndpointDescriptionChecks;
            EndpointSelectionPolicy = DefaultEndpointSelectionPolicy;
            EndpointSelectionTimeout = DefaultEndpointSelectionTimeout;
            KeepAliveInterval = DefaultKeepAliveInterval;
            KeepAliveIntervalDebug = DefaultKeepAliveIntervalDebug;
            LocaleId = DefaultLocaleId;
            RequireMatchingServerSoftwareCertificates = DefaultRequireMatchingServerSoftwareCertificates;
            RequireNonEmptyServerSignature = DefaultRequireNonEmptyServerSignature;
            RequireServerEndpointsMatchDiscovery = DefaultRequireServerEndpointsMatchDiscovery;
            RequireTimestampsAsRequested = DefaultRequireTimestampsAsRequested;
            RequireUniqueAuthenticationToken = DefaultRequireUniqueAuthenticationToken;
            RequireUniqueServerNonce = DefaultRequireUniqueServerNonce;
            RequireValidAuthenticationToken = DefaultRequireValidAuthenticationToken;
            RequireValidServerNonce = DefaultRequireValidServerNonce;
            RetrialDelay = DefaultRetrialDelay;
            SanitizeReferenceDescriptions = DefaultSanitizeReferenceDescriptions;
            SelectBestEndpoint = DefaultSelectBestEndpoint;
            // 60000 is positive, so it passes the SessionConnectTimeout check that also admits -1.
            SessionConnectTimeout = DefaultSessionConnectTimeout;
            SessionTimeout = DefaultSessionTimeout;
            ShortestAllowedRevisedSessionTimeout = DefaultShortestAllowedRevisedSessionTimeout;
            // TokenSelectionPolicy is reset like the public policies even though it is internal.
            TokenSelectionPolicy = DefaultTokenSelectionPolicy;
            UpdateEndpointBeforeConnect = DefaultUpdateEndpointBeforeConnect;
            // UserIdentity is assigned last. A new property must be added to this list, to the
            // copy constructor, to MembersEqual and to GetHashCode.
            UserIdentity = DefaultUserIdentity;
        }

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>
        /// A string that represents the current object.
        /// </returns>
        [NotNull]
        public override string ToString()
        {
            // The doubled braces produce literal braces, so the default RetrialDelay gives text
            // starting "{RetrialDelay=10000, UserIdentity=". The last two parts come from those
            // types' own ToString, and CurrentCulture controls how numbers are formatted.
            return string.Format(CultureInfo.CurrentCulture, "{{RetrialDelay={0}, UserIdentity={1}, {2}}}",
                RetrialDelay, UserIdentity, EndpointSelectionPolicy);
        }

        /// <summary>
        /// MembersEqual does the member-by-member comparison. It is protected so that derived
        /// classes can reuse it, and it does no type check because Equals makes sure both sides
        /// have the same type first.
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected bool MembersEqual([NotNull] UAClientSessionParameters other)
        {
            // A null argument throws ArgumentNullException instead of a NullReferenceException
            // deep in the chain below.
            Contract.Requires<ArgumentNullException>(other != null, "other");

            // && stops at the first mismatch, and the order does not change the result. String ==
            // on LocaleId compares the characters ordinally. Double == means a NaN
            // ShortestAllowedRevisedSessionTimeout never equals itself, so such an instance would
            // not equal its own copy.
            return
                AllowEndpointDomainPrompt.Equals(other.AllowEndpointDomainPrompt) &&
                    CheckAvailableSequenceNumbers == other.CheckAvailableSequenceNumbers &&
                    CheckBrowseResults == other.CheckBrowseResults &&
                    CheckEndpointDomain == other.CheckEndpointDomain &&
                    CheckNotificationMessage == other.CheckNotificationMessage &&
                    CheckSessionId == other.CheckSessionId &&
                    CloseTimeout == other.CloseTimeout &&
                    DiagnosticsMasks == other.DiagnosticsMasks &&
                    EndpointDescriptionChecks.Equals(other.EndpointDescriptionChecks) &&
                    EndpointSelectionPolicy.Equals(other.EndpointSelectionPolicy) &&
                    EndpointSelectionTimeout == other.EndpointSelectionTimeout &&
                    KeepAliveInterval == other.KeepAliveInterval &&
                    KeepAliveIntervalDebug == other.KeepAliveIntervalDebug &&
                    LocaleId == other.LocaleId &&
                    RequireMatchingServerSoftwareCertificates == other.RequireMatchingServerSoftwareCertificates &&
                    RequireNonEmptyServerSignature == other.RequireNonEmptyServerSignature &&
                    RequireServerEndpointsMatchDiscovery == other.RequireServerEndpointsMatchDiscovery &&
                    RequireTimestampsAsRequested == other.RequireTimestampsAsRequested &&
                    RequireUniqueAuthenticationToken == other.RequireUniqueAuthenticationToken &&
                    RequireUniqueServerNonce == other.RequireUniqueServerNonce &&
                    RequireValidAuthenticationToken == other.RequireValidAuthenticationToken &&
                    RequireValidServerNonce == other.RequireValidServerNonce &&
                    RetrialDelay == other.RetrialDelay &&
                    SanitizeReferenceDescriptions == other.SanitizeReferenceDescriptions &&
                    SelectBestEndpoint.Equals(other.SelectBestEndpoint) &&
                    SessionConnectTimeout == other.SessionConnectTimeout &&
                    SessionTimeout == other.SessionTimeout &&
                    ShortestAllowedRevisedSessionTimeout == other.ShortestAllowedRevisedSessionTimeout &&
                    UpdateEndpointBeforeConnect.Equals(other.UpdateEndpointBeforeConnect) &&
                    UserIdentity.Equals(other.UserIdentity) &&
                    TokenSelectionPolicy.Equals(other.TokenSelectionPolicy);
        }

        /// <summary>
        /// Designers that follow the ComponentModel Reset naming pattern call this method to
        /// restore the property to a new default object.
        /// </summary>
        protected void ResetCertificateAcceptancePolicy()
        {
            CertificateAcceptancePolicy = DefaultCertificateAcceptancePolicy;
        }

        /// <summary>
        /// Tells designer serialization whether to persist the property, by comparing it with a
        /// newly built default. The result therefore depends on how UACertificateAcceptancePolicy
        /// defines !=.
        /// </summary>
        protected bool ShouldSerializeCertificateAcceptancePolicy()
        {
            return (CertificateAcceptancePolicy != DefaultCertificateAcceptancePolicy);
        }

        /// <summary>
        /// Restores EndpointDescriptionChecks to a new default object; designers find it by its
        /// Reset name.
        /// </summary>
        protected void ResetEndpointDescriptionChecks()
        {
            EndpointDescriptionChecks = DefaultEndpointDescriptionChecks;
        }

        /// <summary>
        /// Persist EndpointDescriptionChecks only when it differs from a new default, according to
        /// that type's != operator.
        /// </summary>
        protected bool ShouldSerializeEndpointDescriptionChecks()
        {
            return (EndpointDescriptionChecks != DefaultEndpointDescriptionChecks);
        }

        /// <summary>
        /// Restores EndpointSelectionPolicy to a new default; the result also satisfies the copy
        /// constructor's non-null precondition.
        /// </summary>
        protected void ResetEndpointSelectionPolicy()
        {
            EndpointSelectionPolicy = DefaultEndpointSelectionPolicy;
        }

        /// <summary>
        /// Compares the current endpoint selection policy with a new default through that type's !=
        /// to decide whether to persist it.
        /// </summary>
        protected bool ShouldSerializeEndpointSelectionPolicy()
        {
            return (EndpointSelectionPolicy != DefaultEndpointSelectionPolicy);
        }

        /// <summary>
        /// Restores UserIdentity to a new default identity object.
        /// </summary>
        protected void ResetUserIdentity()
        {
            UserIdentity = DefaultUserIdentity;
        }

        /// <summary>
        /// Persist UserIdentity only when it differs from a new default identity, according to
        /// UAUserIdentity's != operator.
        /// </summary>
        protected bool ShouldSerializeUserIdentity()
        {
            return (UserIdentity != DefaultUserIdentity);
        }

        /// <summary>
        /// Restores the internal TokenSelectionPolicy to a new default, the same way Reset does.
        /// </summary>
        protected void ResetTokenSelectionPolicy()
        {
            TokenSelectionPolicy = DefaultTokenSelectionPolicy;
        }

        /// <summary>
        /// Compares the token selection policy with a new default through that type's != operator,
        /// the same way as the public policies above.
        /// </summary>
        protected bool ShouldSerializeTokenSelectionPolicy()
        {
            return (TokenSelectionPolicy != DefaultTokenSelectionPolicy);
        }
    }
}
