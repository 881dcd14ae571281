namespace BriviNex.EasyOpc.UA.Engine
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Diagnostics.Contracts;
    using System.Drawing.Design;
    using System.Globalization;
    using System.Runtime.InteropServices;
    using System.Xml;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    using JetBrains.Annotations;

    using BriviNex.BaseLib;
    using BriviNex.BaseLib.Annotations;
    using BriviNex.BaseLib.Diagnostics.Contracts;
    using BriviNex.BaseLib.IdentityModel.User;
    using BriviNex.BaseLib.ObjectModel;
    using BriviNex.BaseLib.Testing;

    /// <summary>
    /// Contains parameters that influence the behavior of the component on the session level.
    /// </summary>
    [Designable]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(_UAClientSessionParameters))]
    [ComVisible(true)]
    [Guid("088E204B-29F9-4336-BB86-3270673DC5CD")]
    [Description("Contains parameters that influence the behavior of the component on the session level."), Instances(typeof(UAClientSessionParameters))]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase")]
    [Serializable]
    public class UAClientSessionParameters : Parameters, _UAClientSessionParameters, IXmlSerializable
    {
        /// <summary>Default value for the <see cref="AcknowledgedMessagesLimit"/> property.</summary>
        public const int DefaultAcknowledgedMessagesLimit = 100;

        /// <summary>Default value for the <see cref="AllowEndpointDomainPrompt"/> property.</summary>
        public const bool DefaultAllowEndpointDomainPrompt = true;

        /// <summary>Default value for the <see cref="CheckAvailableSequenceNumbers"/> property.</summary>
        public const bool DefaultCheckAvailableSequenceNumbers = false;

        /// <summary>Default value for the <see cref="CheckBrowseResults"/> property.</summary>
        public const bool DefaultCheckBrowseResults = false;

        /// <summary>Default value for the <see cref="CheckEndpointDomain"/> property.</summary>
        public const bool DefaultCheckEndpointDomain = false;

        /// <summary>Default value for the <see cref="CheckNotificationMessage"/> property.</summary>
        public const bool DefaultCheckNotificationMessage = false;

        /// <summary>Default value for the <see cref="CheckSessionId"/> property.</summary>
        public const bool DefaultCheckSessionId = false;

        /// <summary>Default value for the <see cref="CloseTimeout"/> property.</summary>
        public const int DefaultCloseTimeout = 10000;

        /// <summary>Default value for the <see cref="DiagnosticsMasks"/> property.</summary>
        public const UADiagnosticsMasks DefaultDiagnosticsMasks = UADiagnosticsMasks.None;

        /// <summary>Default value for the <see cref="EndpointSelectionTimeout"/> property.</summary>
        public const int DefaultEndpointSelectionTimeout = 30000;

        /// <summary>Default value for the <see cref="KeepAliveInterval"/> property.</summary>
        public const int DefaultKeepAliveInterval = 5000;

        /// <summary>Default value for the <see cref="KeepAliveIntervalDebug"/> property.</summary>
        public const int DefaultKeepAliveIntervalDebug = 24 * 3600 * 1000;  // 24 hours

        /// <summary>Default value for the <see cref="LocaleId"/> property.</summary>
        public const string DefaultLocaleId = "";

        /// <summary>Default value for the <see cref="PendingMessagesLimit"/> property.</summary>
        public const int DefaultPendingMessagesLimit = 100;

        /// <summary>Default value for the <see cref="RequireMatchingServerSoftwareCertificates"/> property.</summary>
        public const bool DefaultRequireMatchingServerSoftwareCertificates = false;

        /// <summary>Default value for the <see cref="RequireNonEmptyServerSignature"/> property.</summary>
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "NonEmpty")]
        public const bool DefaultRequireNonEmptyServerSignature = false;

        /// <summary>Default value for the <see cref="RequireServerEndpointsMatchDiscovery"/> property.</summary>
        public const bool DefaultRequireServerEndpointsMatchDiscovery = false;

        /// <summary>Default value for the <see cref="RequireTimestampsAsRequested"/> property.</summary>
        public const bool DefaultRequireTimestampsAsRequested = false;

        /// <summary>Default value for the <see cref="RequireUniqueAuthenticationToken"/> property.</summary>
        public const bool DefaultRequireUniqueAuthenticationToken = false;

        /// <summary>Default value for the <see cref="RequireUniqueServerNonce"/> property.</summary>
        public const bool DefaultRequireUniqueServerNonce = false;

        /// <summary>Default value for the <see cref="RequireValidAuthenticationToken"/> property.</summary>
        public const bool DefaultRequireValidAuthenticationToken = false;

        /// <summary>Default value for the <see cref="RequireValidServerNonce"/> property.</summary>
        public const bool DefaultRequireValidServerNonce = false;

        /// <summary>Default value for the <see cref="RetrialDelay"/> property.</summary>
        public const int DefaultRetrialDelay = 10000;

        /// <summary>Default value for the <see cref="SanitizeReferenceDescriptions"/> property.</summary>
        public const bool DefaultSanitizeReferenceDescriptions = false;

        /// <summary>Default value for the <see cref="SelectBestEndpoint"/> property.</summary>
        public const bool DefaultSelectBestEndpoint = true;

        /// <summary>Default value for the <see cref="SessionConnectTimeout"/> property.</summary>
        public const int DefaultSessionConnectTimeout = 60000;

        /// <summary>Default value for the <see cref="SessionTimeout"/> property.</summary>
        public const int DefaultSessionTimeout = 60000;

        /// <summary>Default value for the <see cref="ShortestAllowedRevisedSessionTimeout"/> property.</summary>
        public const double DefaultShortestAllowedRevisedSessionTimeout = 0;

        /// <summary>Default value for the <see cref="UpdateEndpointBeforeConnect"/> property.</summary>
        public const bool DefaultUpdateEndpointBeforeConnect = false;

        // XML namespace in the form DataContractSerializer gives types of this CLR namespace by
        // default, so XML written by either serializer lands in the same namespace.
        private const string XmlNs = "http://schemas.datacontract.org/2004/07/BriviNex.EasyOpc.UA.Engine";

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [NotNull]
        private string _localeId;

        /// <summary>
        /// Initializes an instance of this class.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UAClientSessionParameters()
        {
            // Reset is overridable, so a derived override runs here before the derived constructor
            // body. It must not rely on fields that the derived constructor sets.
            this.Reset();
        }

        /// <summary>
        /// Initializes an instance of this class (copy constructor).
        /// </summary>
        /// <param name="clientSessionParameters">UAClientSessionParameters to copy from.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UAClientSessionParameters([NotNull] UAClientSessionParameters clientSessionParameters)
        {
            // The argument must be non-null before its members are read in the preconditions
            // below.
            ContractUtils.RequiresNotNull(clientSessionParameters, nameof(clientSessionParameters));

            // The source must carry a certificate acceptance policy and an endpoint selection
            // policy. These are the reference-typed settings that other members of this class
            // dereference.
            Contract.Requires<ArgumentException>(clientSessionParameters.CertificateAcceptancePolicy != null);
            Contract.Requires<ArgumentException>(
                clientSessionParameters.EndpointSelectionPolicy != null,
                "The EndpointSelectionPolicy must be specified in the UAClientSessionParameters.");
        }

        /// <summary>Gets the default value.</summary>
        [NotNull]
        public static UAClientSessionParameters Default
        {
            get
            {
                // Callers may rely on a non-null result; the postcondition is checked by the Code
                // Contracts rewriter.
                Contract.Ensures(Contract.Result<UAClientSessionParameters>() != null);
                return default(UAClientSessionParameters);
            }
        }

        /// <summary>Gets the default value for <see cref="CertificateAcceptancePolicy"/>.</summary>
        [NotNull]
        private static UACertificateAcceptancePolicy DefaultCertificateAcceptancePolicy
        {
            get
            {
                // Promised non-null, because ShouldSerializeCertificateAcceptancePolicy and
                // ResetCertificateAcceptancePolicy use this value as the baseline.
                Contract.Ensures(Contract.Result<UACertificateAcceptancePolicy>() != null);
                return default(UACertificateAcceptancePolicy);
            }
        }

        /// <summary>Gets a default value for EndpointDescriptionChecks.</summary>
        [NotNull]
        private static UAEndpointDescriptionChecks DefaultEndpointDescriptionChecks
        {
            get
            {
                Contract.Ensures(Contract.Result<UAEndpointDescriptionChecks>() != null);
                return default(UAEndpointDescriptionChecks);
            }
        }

        /// <summary>Gets a default value for EndpointSelectionPolicy.</summary>
        [NotNull]
        private static UAEndpointSelectionPolicy DefaultEndpointSelectionPolicy
        {
            get
            {
                Contract.Ensures(Contract.Result<UAEndpointSelectionPolicy>() != null);
                return default(UAEndpointSelectionPolicy);
            }
        }

        /// <summary>Gets a default value for TokenSelectionPolicy.</summary>
        [NotNull]
        private static TokenSelectionPolicy DefaultTokenSelectionPolicy
        {
            get
            {
                Contract.Ensures(Contract.Result<TokenSelectionPolicy>() != null);
                return default(TokenSelectionPolicy);
            }
        }

        /// <summary>Gets a default value for UserIdentity.</summary>
        [NotNull]
        private static UserIdentity DefaultUserIdentity
        {
            get
            {
                Contract.Ensures(Contract.Result<UserIdentity>() != null);
                return default(UserIdentity);
            }
        }

        #region Properties

        /// <summary>
        /// Maximum number of acknowledged sequence numbers kept on the client.
        /// </summary>
        /// <exception cref="ArgumentOutOfRangeException">The value provided to set the property is outside its
        /// allowed range.
        /// </exception>
        [Description("Maximum number of acknowledged sequence numbers kept on the client.")]
        [DefaultValue(DefaultAcknowledgedMessagesLimit)]
        [ValidValue(0), ValidValue(1), ValidValue(2000), ValidValue(Int32.MaxValue)]
        [InvalidValue(-1, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(-2000, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(Int32.MinValue, typeof(ArgumentOutOfRangeException))]
        [PropertyBehavior(unattendedOperation: true)]
        public int AcknowledgedMessagesLimit
        {
            get { return _acknowledgedMessagesLimit; }
            set
            {
                Contract.Requires<ArgumentOutOfRangeException>(value >= 0);
                _acknowledgedMessagesLimit = value;
            }
        }
        private int _acknowledgedMessagesLimit = DefaultAcknowledgedMessagesLimit;

        /// <summary>
        /// Determines whether the component can interact with the user when checking the host name in the endpoint URL
        /// with the domain names in the server certificate.
        /// </summary>
        [Description("Determines whether the component can interact with the user when checking the host name in "
            + "the endpoint URL with the domain names in the server certificate.")]
        [DefaultValue(DefaultAllowEndpointDomainPrompt)]
        [RefreshProperties(RefreshProperties.All)]
        [ValidValue(false), ValidValue(true)]
        [PropertyBehavior(unattendedOperation: true)]
        public bool AllowEndpointDomainPrompt { get; set; } = DefaultAllowEndpointDomainPrompt;

        /// <summary>
        /// Determines which server certificates are accepted.
        /// </summary>
        [Description("Determines which server certificates are accepted.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [ValidValues(typeof(UACertificateAcceptancePolicy))]
        [ValidValues("BriviNex.EasyOpcUAFactory.UACertificateAcceptancePolicyInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [InvalidValue((string)null, typeof(ArgumentNullException))]
        [PropertyBehavior(unattendedOperation: true)]
        public UACertificateAcceptancePolicy CertificateAcceptancePolicy { get; set; } = DefaultCertificateAcceptancePolicy;

        /// <summary>
        /// Check the available sequence numbers in the Publish or Republish response.
        /// </summary>
        [Description("Check the available sequence numbers in the Publish or Republish response.")]
        [DefaultValue(DefaultCheckAvailableSequenceNumbers)]
        [ValidValue(false), ValidValue(true)]
        [PropertyBehavior(unattendedOperation: true)]
        public bool CheckAvailableSequenceNumbers { get; set; } = DefaultCheckAvailableSequenceNumbers;

        /// <summary>
        /// Check that browse results.
        /// </summary>
        [Description("Check that browse results.")]
        [DefaultValue(DefaultCheckBrowseResults)]
        [ValidValue(false), ValidValue(true)]
        [PropertyBehavior(unattendedOperation: true)]
        public bool CheckBrowseResults { get; set; } = DefaultCheckBrowseResults;

        /// <summary>
        /// Check that the host name in the endpoint URL matches with the domain names in the server certificate.
        /// </summary>
        [Description("Check that the host name in the endpoint URL matches with the domain names in "
            + "the server certificate.")]
        [DefaultValue(DefaultCheckEndpointDomain)]
        [ValidValue(false), ValidValue(true)]
        [PropertyBehavior(unattendedOperation: true)]
        public bool CheckEndpointDomain { get; set; } = DefaultCheckEndpointDomain;

        /// <summary>
        /// Check the notification message in Publish or Republish responses.
        /// </summary>
        [Description("Check the notification message in Publish or Republish responses.")]
        [DefaultValue(DefaultCheckNotificationMessage)]
        [ValidValue(false), ValidValue(true)]
        [PropertyBehavior(unattendedOperation: true)]
        public bool CheckNotificationMessage { get; set; } = DefaultCheckNotificationMessage;

        /// <summary>
        /// Check the session ID.
        /// </summary>
        [Description("Check the session ID.")]
        [DefaultValue(DefaultCheckSessionId)]
        [ValidValue(false), ValidValue(true)]
        [PropertyBehavior(unattendedOperation: true)]
        public bool CheckSessionId { get; set; } = DefaultCheckSessionId;

        /// <summary>
        /// A timeout for closing the session (in milliseconds).
        /// </summary>
        /// <exception cref="ArgumentOutOfRangeException">The value provided to set the property is outside its
        /// allowed range.</exception>
        [Description("A timeout for closing the session (in milliseconds).")]
        [Editor("BriviNex.BaseLib.Design.NonZeroMillisecondsInt32Editor, BriviNex.BaseLibDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
        [DefaultValue(DefaultCloseTimeout)]
        [ValidValue(1), ValidValue(2000), ValidValue(Int32.MaxValue)]
        [InvalidValue(0, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(-1, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(-2000, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(Int32.MinValue, typeof(ArgumentOutOfRangeException))]
        [PropertyBehavior(unattendedOperation: true)]
        public int CloseTimeout
        {
            get { return _closeTimeout; }
            set
            {
                Contract.Requires<ArgumentOutOfRangeException>(value > 0);
                _closeTimeout = value;
            }
        }
        private int _closeTimeout = DefaultCloseTimeout;

        /// <summary>
        /// The types of vendor-specific diagnostics to be returned by the server in the responses.
        /// </summary>
        [Description("The types of vendor-specific diagnostics to be returned by the server in the responses.")]
        [Editor("BriviNex.BaseLib.Design.FlagsEnumEditor, BriviNex.BaseLibDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
        [DefaultValue(DefaultDiagnosticsMasks)]
        [ValidValues(typeof(UADiagnosticsMasks))]
        [PropertyBehavior(unattendedOperation: true)]
        public UADiagnosticsMasks DiagnosticsMasks { get; set; } = DefaultDiagnosticsMasks;

        /// <summary>
        /// Configures checks on an endpoint description.
        /// </summary>
        [Description("Configures checks on an endpoint description.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [ValidValues(typeof(UAEndpointDescriptionChecks))]
        [ValidValues("BriviNex.EasyOpcUAFactory.Engine.UAEndpointDescriptionChecksInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [InvalidValue((string)null, typeof(ArgumentNullException))]
        [PropertyBehavior(unattendedOperation: true)]
        [RefreshProperties(RefreshProperties.All)]
        public UAEndpointDescriptionChecks EndpointDescriptionChecks { get; set; } = DefaultEndpointDescriptionChecks;

        /// <summary>
        /// Determines how the UA client chooses the endpoint from the endpoints provided by the UA server.
        /// </summary>
        [Description("Determines how the UA client chooses the endpoint from the endpoints provided by the UA server.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [ValidValues(typeof(UAEndpointSelectionPolicy))]
        [ValidValues("BriviNex.EasyOpcUAFactory.UAEndpointSelectionPolicyInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [InvalidValue((string)null, typeof(ArgumentNullException))]
        [PropertyBehavior(unattendedOperation: true)]
        [RefreshProperties(RefreshProperties.All)]
        public UAEndpointSelectionPolicy EndpointSelectionPolicy { get; set; } = DefaultEndpointSelectionPolicy;

        /// <summary>
        /// A timeout for endpoint selection (in milliseconds).
        /// </summary>
        /// <exception cref="ArgumentOutOfRangeException">The value provided to set the property is outside its
        /// allowed range.</exception>
        [Description("A timeout for endpoint selection (in milliseconds).")]
        [Editor("BriviNex.BaseLib.Design.NonZeroMillisecondsInt32Editor, BriviNex.BaseLibDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
        [DefaultValue(DefaultEndpointSelectionTimeout)]
        [ValidValue(1), ValidValue(2000), ValidValue(Int32.MaxValue)]
        [InvalidValue(0, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(-1, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(-2000, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(Int32.MinValue, typeof(ArgumentOutOfRangeException))]
        [PropertyBehavior(unattendedOperation: true)]
        public int EndpointSelectionTimeout
        {
            get { return _endpointSelectionTimeout; }
            set
            {
                Contract.Requires<ArgumentOutOfRangeException>(value > 0);
                _endpointSelectionTimeout = value;
            }
        }
        private int _endpointSelectionTimeout = DefaultEndpointSelectionTimeout;

        /// <summary>
        /// How frequently the server is pinged to see if communication is still working (in milliseconds).
        /// </summary>
        /// <exception cref="ArgumentOutOfRangeException">The value provided to set the property is outside its
        /// allowed range.
        /// </exception>
        [Description("How frequently the server is pinged to see if communication is still working "
            + "(in milliseconds).")]
        [Editor("BriviNex.BaseLib.Design.NonZeroMillisecondsInt32Editor, BriviNex.BaseLibDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
        [DefaultValue(DefaultKeepAliveInterval)]
        [ValidValue(1), ValidValue(2000), ValidValue(Int32.MaxValue)]
        [InvalidValue(0, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(-1, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(-2000, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(Int32.MinValue, typeof(ArgumentOutOfRangeException))]
        [PropertyBehavior(unattendedOperation: true)]
        public int KeepAliveInterval
        {
            get { return _keepAliveInterval; }
            set
            {
                Contract.Requires<ArgumentOutOfRangeException>(value > 0);
                _keepAliveInterval = value;
            }
        }
        private int _keepAliveInterval = DefaultKeepAliveInterval;

        /// <summary>
        /// Keep alive interval used when a debugger is attached (in milliseconds).
        /// </summary>
        /// <exception cref="ArgumentOutOfRangeException">The value provided to set the property is outside its
        /// allowed range.</exception>
        [Description("Keep alive interval used when a debugger is attached (in milliseconds).")]
        [Editor("BriviNex.BaseLib.Design.NonZeroMillisecondsInt32Editor, BriviNex.BaseLibDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
        [DefaultValue(DefaultKeepAliveIntervalDebug)]
        [ValidValue(1), ValidValue(2000), ValidValue(Int32.MaxValue)]
        [InvalidValue(0, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(-1, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(-2000, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(Int32.MinValue, typeof(ArgumentOutOfRangeException))]
        [PropertyBehavior(unattendedOperation: true)]
        public int KeepAliveIntervalDebug
        {
            get { return _keepAliveIntervalDebug; }
            set
            {
                Contract.Requires<ArgumentOutOfRangeException>(value > 0);
                _keepAliveIntervalDebug = value;
            }
        }
        private int _keepAliveIntervalDebug = DefaultKeepAliveIntervalDebug;

        /// <summary>
        /// Locale id to be used by the server for localized strings.
        /// </summary>
        [Description("Locale id to be used by the server for localized strings.")]
        [DefaultValue(DefaultLocaleId)]
        [ValidValues(typeof(string))]
        [ValidValues("BriviNex.BaseLibFactory.StringInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [InvalidValue((string)null, typeof(ArgumentNullException))]
        [NotNull]
        [PropertyBehavior(unattendedOperation: true)]
        public string LocaleId
        {
            get
            {
                Contract.Ensures(Contract.Result<string>() != null);

                return _localeId;
            }
            set
            {
                // Null is rejected, but an empty string is allowed and is the default. Use the
                // COM-facing LocaleId if null should become empty instead.
                ContractUtils.RequiresNotNull(value, nameof(value));

                _localeId = value;
            }
        }

        /// <summary>
        /// Maximum number of messages kept that are not OK to receive again.
        /// </summary>
        /// <exception cref="ArgumentOutOfRangeException">The value provided to set the property is outside its
        /// allowed range.</exception>
        [Description("Maximum number of messages kept that are not OK to receive again.")]
        [DefaultValue(DefaultPendingMessagesLimit)]
        [ValidValue(0), ValidValue(1), ValidValue(2000), ValidValue(Int32.MaxValue)]
        [InvalidValue(-1, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(-2000, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(Int32.MinValue, typeof(ArgumentOutOfRangeException))]
        [PropertyBehavior(unattendedOperation: true)]
        public int PendingMessagesLimit
        {
            get { return _pendingMessagesLimit; }
            set
            {
                Contract.Requires<ArgumentOutOfRangeException>(value >= 0);
                _pendingMessagesLimit = value;
            }
        }
        private int _pendingMessagesLimit = DefaultPendingMessagesLimit;

        /// <summary>
        /// Enforces that the server must provide software certificates matching the product URIs.
        /// </summary>
        [Description("Enforces that the server must provide software certificates matching "
            + "the product URIs.")]
        [DefaultValue(DefaultRequireMatchingServerSoftwareCertificates)]
        [ValidValue(false), ValidValue(true)]
        [PropertyBehavior(unattendedOperation: true)]
        public bool RequireMatchingServerSoftwareCertificates { get; set; } = DefaultRequireMatchingServerSoftwareCertificates;

        /// <summary>
        /// Enforce that the server returns a non-empty signature.
        /// </summary>
        [Description("Enforce that the server returns a non-empty signature.")]
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "NonEmpty")]
        [DefaultValue(DefaultRequireNonEmptyServerSignature)]
        [ValidValue(false), ValidValue(true)]
        [PropertyBehavior(unattendedOperation: true)]
        public bool RequireNonEmptyServerSignature { get; set; } = DefaultRequireNonEmptyServerSignature;

        /// <summary>
        /// Enforce that the endpoints returned by the server when creating a session match those returned
        /// from the discovery endpoint.
        /// </summary>
        [Description("Enforce that the endpoints returned by the server when creating a session match those "
            + "returned from the discovery endpoint.")]
        [DefaultValue(DefaultRequireServerEndpointsMatchDiscovery)]
        [ValidValue(false), ValidValue(true)]
        [PropertyBehavior(unattendedOperation: true)]
        public bool RequireServerEndpointsMatchDiscovery { get; set; } = DefaultRequireServerEndpointsMatchDiscovery;

        /// <summary>
        /// Enforce that the server provides the source and/or server timestamps as requested.
        /// </summary>
        [Description("Enforce that the server provides the source and/or server timestamps as requested.")]
        [DefaultValue(DefaultRequireTimestampsAsRequested)]
        [ValidValue(false), ValidValue(true)]
        [PropertyBehavior(unattendedOperation: true)]
        public bool RequireTimestampsAsRequested { get; set; } = DefaultRequireTimestampsAsRequested;

        /// <summary>
        /// Enforce that the server provides a unique authentication token.
        /// </summary>
        [Description("Enforce that the server provides a unique authentication token.")]
        [DefaultValue(DefaultRequireUniqueAuthenticationToken)]
        [ValidValue(false), ValidValue(true)]
        [PropertyBehavior(unattendedOperation: true)]
        public bool RequireUniqueAuthenticationToken { get; set; } = DefaultRequireUniqueAuthenticationToken;

        /// <summary>
        /// Enforce that the server provides a unique server nonce.
        /// </summary>
        [Description("Enforce that the server provides a unique server nonce.")]
        [DefaultValue(DefaultRequireUniqueServerNonce)]
        [ValidValue(false), ValidValue(true)]
        [PropertyBehavior(unattendedOperation: true)]
        public bool RequireUniqueServerNonce { get; set; } = DefaultRequireUniqueServerNonce;

        /// <summary>
        /// Enforce that the server provides a valid authentication token.
        /// </summary>
        [Description("Enforce that the server provides a valid authentication token.")]
        [DefaultValue(DefaultRequireValidAuthenticationToken)]
        [ValidValue(false), ValidValue(true)]
        [PropertyBehavior(unattendedOperation: true)]
        public bool RequireValidAuthenticationToken { get; set; } = DefaultRequireValidAuthenticationToken;

        /// <summary>
        /// Enforce that the server provides a valid server nonce.
        /// </summary>
        [Description("Enforce that the server provides a valid server nonce.")]
        [DefaultValue(DefaultRequireValidServerNonce)]
        [ValidValue(false), ValidValue(true)]
        [PropertyBehavior(unattendedOperation: true)]
        public bool RequireValidServerNonce { get; set; } = DefaultRequireValidServerNonce;

        /// <summary>
        /// A delay before the component will try to reconnect the session (in milliseconds).
        /// </summary>
        /// <exception cref="ArgumentOutOfRangeException">The value provided to set the property is outside its
        /// allowed range.</exception>
        [Description("A delay before the component will try to reconnect the session (in milliseconds).")]
        [Editor("BriviNex.BaseLib.Design.MillisecondsInt32Editor, BriviNex.BaseLibDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
        [DefaultValue(DefaultRetrialDelay)]
        [RefreshProperties(RefreshProperties.All)]
        [ValidValue(1), ValidValue(2000), ValidValue(Int32.MaxValue)]
        [InvalidValue(0, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(-1, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(-2000, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(Int32.MinValue, typeof(ArgumentOutOfRangeException))]
        [PropertyBehavior(unattendedOperation: true)]
        public int RetrialDelay
        {
            get { return _retrialDelay; }
            set
            {
                Contract.Requires<ArgumentOutOfRangeException>(value > 0);
                _retrialDelay = value;
            }
        }
        private int _retrialDelay = DefaultRetrialDelay;

        /// <summary>
        /// Sanitize the reference descriptions (from browsing).
        /// </summary>
        [Description("Sanitize the reference descriptions (from browsing).")]
        [DefaultValue(DefaultSanitizeReferenceDescriptions)]
        [ValidValue(false), ValidValue(true)]
        [PropertyBehavior(unattendedOperation: true)]
        public bool SanitizeReferenceDescriptions { get; set; } = DefaultSanitizeReferenceDescriptions;

        /// <summary>
        /// Determines whether the component will automatically attempt to select the best endpoint.
        /// </summary>
        [Description("Determines whether the component will automatically attempt to select the best endpoint.")]
        [DefaultValue(DefaultSelectBestEndpoint)]
        [ValidValue(false), ValidValue(true)]
        [PropertyBehavior(unattendedOperation: true)]
        public bool SelectBestEndpoint { get; set; } = DefaultSelectBestEndpoint;

        /// <summary>
        /// A session connect timeout (in milliseconds).
        /// </summary>
        /// <exception cref="ArgumentOutOfRangeException">The value provided to set the property is outside its
        /// allowed range.</exception>
        [Description("A session connect timeout (in milliseconds).")]
        [Editor("BriviNex.BaseLib.Design.NonZeroMillisecondsInt32Editor, BriviNex.BaseLibDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
        [DefaultValue(DefaultSessionConnectTimeout)]
        [ValidValue(-1), ValidValue(1), ValidValue(2000), ValidValue(Int32.MaxValue)]
        [InvalidValue(0, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(-2000, typeof(ArgumentOutOfRangeException))]
        [PropertyBehavior(unattendedOperation: true)]
        public int SessionConnectTimeout
        {
            get { return _sessionConnectTimeout; }
            set
            {
                Contract.Requires<ArgumentOutOfRangeException>(value == System.Threading.Timeout.Infinite || value > 0);
                _sessionConnectTimeout = value;
            }
        }
        private int _sessionConnectTimeout = DefaultSessionConnectTimeout;

        /// <summary>
        /// A session timeout (in milliseconds).
        /// </summary>
        /// <exception cref="ArgumentOutOfRangeException">The value provided to set the property is outside its
        /// allowed range.</exception>
        [Description("A session timeout (in milliseconds).")]
        [Editor("BriviNex.BaseLib.Design.NonZeroMillisecondsInt32Editor, BriviNex.BaseLibDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
        [DefaultValue(DefaultSessionTimeout)]
        [RefreshProperties(RefreshProperties.All)]
        [ValidValue(1), ValidValue(2000), ValidValue(Int32.MaxValue)]
        [InvalidValue(0, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(-1, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(-2000, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(Int32.MinValue, typeof(ArgumentOutOfRangeException))]
        [PropertyBehavior(unattendedOperation: true)]
        public int SessionTimeout
        {
            get { return _sessionTimeout; }
            set
            {
                Contract.Requires<ArgumentOutOfRangeException>(value > 0);
                _sessionTimeout = value;
            }
        }
        private int _sessionTimeout = DefaultSessionTimeout;

        /// <summary>
        /// Shortest allowed revised session timeout (in milliseconds).
        /// </summary>
        /// <exception cref="ArgumentOutOfRangeException">The value provided to set the property is outside its
        /// allowed range.</exception>
        [Description("Shortest allowed revised session timeout (in milliseconds).")]
        [Editor("BriviNex.BaseLib.Design.MillisecondsDoubleEditor, BriviNex.BaseLibDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
        [DefaultValue(DefaultShortestAllowedRevisedSessionTimeout)]
        [RefreshProperties(RefreshProperties.All)]
        [ValidValue(0d), ValidValue(Double.Epsilon), ValidValue(1d), ValidValue(2000d), ValidValue(Double.MaxValue)]
        [InvalidValue(-1d, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(-2000d, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(-double.MaxValue, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(-double.Epsilon, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(Double.NaN, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(Double.NegativeInfinity, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(Double.PositiveInfinity, typeof(ArgumentOutOfRangeException))]
        [PropertyBehavior(unattendedOperation: true)]
        public double ShortestAllowedRevisedSessionTimeout
        {
            get { return _shortestAllowedRevisedSessionTimeout; }
            set
            {
                Contract.Requires<ArgumentOutOfRangeException>((value >= 0.0) && !double.IsPositiveInfinity(value));
                _shortestAllowedRevisedSessionTimeout = value;
            }
        }
        private double _shortestAllowedRevisedSessionTimeout = DefaultShortestAllowedRevisedSessionTimeout;

        /// <summary>
        /// Whether to update the endpoint description with information from the server's discovery endpoint.
        /// </summary>
        [Description("Whether to update the endpoint description with information from the server's discovery "
            + "endpoint.")]
        [DefaultValue(DefaultUpdateEndpointBeforeConnect)]
        [ValidValue(false), ValidValue(true)]
        [PropertyBehavior(unattendedOperation: true)]
        public bool UpdateEndpointBeforeConnect { get; set; } = DefaultUpdateEndpointBeforeConnect;

        /// <summary>
        /// Specifies user's identity, using one or more user token infos.
        /// </summary>
        [Description("Specifies user's identity, using one or more user token infos.")]
        [SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId = "CheckSpelling_infos")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [ValidValues(typeof(UserIdentity))]
        [ValidValues("BriviNex.BaseLibFactory.IdentityModel.User.UserIdentityInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [InvalidValue((string)null, typeof(ArgumentNullException))]
        [PropertyBehavior(unattendedOperation: true)]
        [RefreshProperties(RefreshProperties.All)]
        public UserIdentity UserIdentity { get; set; } = DefaultUserIdentity;

        #endregion

        /// <summary>
        /// Returns the value of the property <see cref="UserTokenSelectionPolicy"/>.
        /// </summary>
        [NotNull]
        internal TokenSelectionPolicy UserTokenSelectionPolicy { get; set; } = DefaultTokenSelectionPolicy;

        #region Equals, GetHashCode, ToString

        /// <summary>Checks for equality.</summary>
        public static bool operator ==([CanBeNull] UAClientSessionParameters left, [CanBeNull] UAClientSessionParameters right)
        {
            // Object.Equals returns true when both are null and false when only one is null.
            // Otherwise it calls the Equals override, so == and != never dereference a null
            // operand.
            return Object.Equals(left, right);
        }

        /// <summary>Checks for inequality.</summary>
        public static bool operator !=([CanBeNull] UAClientSessionParameters left, [CanBeNull] UAClientSessionParameters right)
        {
            // Defined as the exact negation of ==, so the two operators can never both be true.
            return !Object.Equals(left, right);
        }

        /// <summary>Checks for equality.</summary>
        /// <param name="obj">Object to compare with.</param>
        /// <returns><b>True</b> if equal; <b>false</b> if not.</returns>
        public override bool Equals(object obj)
        {
            // A null argument is never equal, which keeps x.Equals(null) false as the Object
            // contract requires.
            if (Object.ReferenceEquals(null, obj))
                return false;
            // Same reference short-circuits the member-by-member comparison.
            if (Object.ReferenceEquals(this, obj))
                return true;
            // Exact runtime type match: a derived instance never equals a base instance even if
            // all shared members match. This keeps Equals symmetric across the hierarchy.
            if (obj.GetType() != GetType())
                return false;
            // The cast cannot fail, because the type check above guarantees obj has this exact
            // type.
            return this.MembersEqual((UAClientSessionParameters)obj);
        }

        /// <summary>Generates a hash code.</summary>
        /// <returns>Hash code.</returns>
        public override int GetHashCode()
        {
            // unchecked lets the multiply-and-xor overflow wrap around instead of throwing in a
            // checked build. With 34 steps of * 397 it overflows for almost any input.
            unchecked
            {
                // The order of the steps matters: swapping two lines changes the result. It must
                // stay consistent with MembersEqual, so any member compared there needs to be
                // hashed here.
                int hashCode = 0;

                // 397 is an odd prime, so each step spreads earlier bits before the next member is
                // xored in. Example: 0 * 397 ^ 100 = 100, then 100 * 397 ^ 1 = 39701.
                hashCode = (hashCode * 397) ^ this.AcknowledgedMessagesLimit.GetHashCode();
                hashCode = (hashCode * 397) ^ this.AllowEndpointDomainPrompt.GetHashCode();
                // Int32.GetHashCode returns the value itself, so xoring the int directly equals
                // calling GetHashCode on it.
                hashCode = (hashCode * 397) ^ this.CloseTimeout;
                hashCode = (hashCode * 397) ^ this.CheckAvailableSequenceNumbers.GetHashCode();
                hashCode = (hashCode * 397) ^ this.CheckBrowseResults.GetHashCode();
                hashCode = (hashCode * 397) ^ this.CheckEndpointDomain.GetHashCode();
                hashCode = (hashCode * 397) ^ this.CheckNotificationMessage.GetHashCode();
                hashCode = (hashCode * 397) ^ this.CheckSessionId.GetHashCode();
                hashCode = (hashCode * 397) ^ this.CloseTimeout.GetHashCode();
                hashCode = (hashCode * 397) ^ this.DiagnosticsMasks.GetHashCode();
                hashCode = (hashCode * 397) ^ this.EndpointDescriptionChecks.GetHashCode();
                hashCode = (hashCode * 397) ^ this.EndpointSelectionPolicy.GetHashCode();
                hashCode = (hashCode * 397) ^ this.EndpointSelectionTimeout.GetHashCode();
                hashCode = (hashCode * 397) ^ this.KeepAliveInterval;
                hashCode = (hashCode * 397) ^ this.KeepAliveIntervalDebug;
                // LocaleId is never null by the class invariant, so no null guard is needed here.
                hashCode = (hashCode * 397) ^ this.LocaleId.GetHashCode();
                hashCode = (hashCode * 397) ^ this.PendingMessagesLimit.GetHashCode();
                hashCode = (hashCode * 397) ^ this.RequireMatchingServerSoftwareCertificates.GetHashCode();
                hashCode = (hashCode * 397) ^ this.RequireNonEmptyServerSignature.GetHashCode();
                hashCode = (hashCode * 397) ^ this.RequireServerEndpointsMatchDiscovery.GetHashCode();
                hashCode = (hashCode * 397) ^ this.RequireTimestampsAsRequested.GetHashCode();
                hashCode = (hashCode * 397) ^ this.RequireUniqueAuthenticationToken.GetHashCode();
                hashCode = (hashCode * 397) ^ this.RequireUniqueServerNonce.GetHashCode();
                hashCode = (hashCode * 397) ^ this.RequireValidAuthenticationToken.GetHashCode();
                hashCode = (hashCode * 397) ^ this.RequireValidServerNonce.GetHashCode();
                hashCode = (hashCode * 397) ^ this.RetrialDelay;
                hashCode = (hashCode * 397) ^ this.SanitizeReferenceDescriptions.GetHashCode();
                hashCode = (hashCode * 397) ^ this.SelectBestEndpoint.GetHashCode();
                hashCode = (hashCode * 397) ^ this.SessionConnectTimeout;
                hashCode = (hashCode * 397) ^ this.SessionTimeout;
                // Double hash; NaN is rejected by the property's valid range, so hashing NaN does
                // not arise for valid settings.
                hashCode = (hashCode * 397) ^ this.ShortestAllowedRevisedSessionTimeout.GetHashCode();
                hashCode = (hashCode * 397) ^ this.UserTokenSelectionPolicy.GetHashCode();
                hashCode = (hashCode * 397) ^ this.UpdateEndpointBeforeConnect.GetHashCode();
                hashCode = (hashCode * 397) ^ this.UserIdentity.GetHashCode();

                return hashCode;
            }
        }

        /// <summary>Returns a string that represents the current object.</summary>
        /// <returns>Value string.</returns>
        [NotNull]
        public override string ToString()
        {
            // Doubled braces emit literal braces. The result looks like "{RetrialDelay=10000,
            // UserIdentity=..., ...}", and numbers follow the current culture's format.
            return String.Format(CultureInfo.CurrentCulture, "{{RetrialDelay={0}, UserIdentity={1}, {2}}}",
                RetrialDelay, UserIdentity, EndpointSelectionPolicy);
        }

        #endregion

        #region Labeling Interface

        // COM clients get the same text as ToString.
        string _UAClientSessionParameters.DisplayString => this.ToString();

        string _UAClientSessionParameters.StandardName
        {
            get
            {
                Contract.Ensures(Contract.Result<string>() != null);

                // Casting to _Parameters reaches the base class's explicit interface
                // implementation, which is otherwise not callable on this.
                return ((_Parameters)this).StandardName;
            }
            set
            {
                ((_Parameters)this).StandardName = value;
            }
        }

        string _UAClientSessionParameters.LocaleId
        {
            get
            {
                return LocaleId;
            }
            set
            {
                // COM callers can pass a null string; it is mapped to empty so the public setter's
                // not-null requirement is never violated through this path.
                LocaleId = value ?? String.Empty;
            }
        }

        #endregion

        /// <summary>
        /// Members equality.
        /// </summary>
        /// <param name="other">Another object.</param>
        /// <returns><c>true</c> when equal.</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        protected bool MembersEqual([NotNull] UAClientSessionParameters other)
        {
            ContractUtils.RequiresNotNull(other, nameof(other));

            // The non-short-circuit & evaluates every comparison even after a mismatch; the result
            // is the same as with &&. Reference-typed members compare through their own ==
            // operators.
            return
                base.MembersEqual(other)
                    & (this.AcknowledgedMessagesLimit == other.AcknowledgedMessagesLimit)
                    & (this.AllowEndpointDomainPrompt == other.AllowEndpointDomainPrompt)
                    & (this.CloseTimeout == other.CloseTimeout)
                    & (this.CheckAvailableSequenceNumbers == other.CheckAvailableSequenceNumbers)
                    & (this.CheckBrowseResults == other.CheckBrowseResults)
                    & (this.CheckEndpointDomain == other.CheckEndpointDomain)
                    & (this.CheckNotificationMessage == other.CheckNotificationMessage)
                    & (this.CheckSessionId == other.CheckSessionId)
                    & (this.CertificateAcceptancePolicy == other.CertificateAcceptancePolicy)
                    & (this.DiagnosticsMasks == other.DiagnosticsMasks)
                    & (this.EndpointDescriptionChecks == other.EndpointDescriptionChecks)
                    & (this.EndpointSelectionPolicy == other.EndpointSelectionPolicy)
                    & (this.EndpointSelectionTimeout == other.EndpointSelectionTimeout)
                    & (this.KeepAliveInterval == other.KeepAliveInterval)
                    & (this.KeepAliveIntervalDebug == other.KeepAliveIntervalDebug)
                    & (this.LocaleId == other.LocaleId)
                    & (this.PendingMessagesLimit == other.PendingMessagesLimit)
                    & (this.RequireMatchingServerSoftwareCertificates == other.RequireMatchingServerSoftwareCertificates)
                    & (this.RequireNonEmptyServerSignature == other.RequireNonEmptyServerSignature)
                    & (this.RequireServerEndpointsMatchDiscovery == other.RequireServerEndpointsMatchDiscovery)
                    & (this.RequireTimestampsAsRequested == other.RequireTimestampsAsRequested)
                    & (this.RequireUniqueAuthenticationToken == other.RequireUniqueAuthenticationToken)
                    & (this.RequireUniqueServerNonce == other.RequireUniqueServerNonce)
                    & (this.RequireValidAuthenticationToken == other.RequireValidAuthenticationToken)
                    & (this.RequireValidServerNonce == other.RequireValidServerNonce)
                    & (this.RetrialDelay == other.RetrialDelay)
                    & (this.SanitizeReferenceDescriptions == other.SanitizeReferenceDescriptions)
                    & (this.SelectBestEndpoint == other.SelectBestEndpoint)
                    & (this.SessionConnectTimeout == other.SessionConnectTimeout)
                    & (this.SessionTimeout == other.SessionTimeout)
                    & (this.ShortestAllowedRevisedSessionTimeout == other.ShortestAllowedRevisedSessionTimeout)
                    & (this.UserTokenSelectionPolicy == other.UserTokenSelectionPolicy)
                    & (this.UpdateEndpointBeforeConnect == other.UpdateEndpointBeforeConnect)
                    & (this.UserIdentity == other.UserIdentity);
        }

        #region Serializing Interfaces

        /// <summary>
        /// This method is called by <c>XmlSerializer</c> to get the schema.
        /// </summary>
        public XmlSchema GetSchema()
        {
            // IXmlSerializable expects null here; schemas are supplied in other ways when needed.
            return null;
        }

        /// <summary>
        /// This method is called by <c>XmlSerializer</c> to deserialize XML to an object.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        public void ReadXml(XmlReader reader)
        {
            // Skips the XML declaration, whitespace and comments so the reader sits on the wrapper
            // element.
            reader.MoveToContent();
            // An element without content is written in short form and has no separate end tag.
            bool isEmptyElement = reader.IsEmptyElement;
            // Consumes the wrapper start tag that XmlSerializer wrote around WriteXml's output.
            reader.ReadStartElement();
            if (isEmptyElement)
                return;
            // Derived types override ReadXmlElement to read their members between the wrapper
            // tags.
            this.ReadXmlElement(reader);
            // Consumes the wrapper end tag, leaving the reader after this object as XmlSerializer
            // expects.
            reader.ReadEndElement();
        }

        /// <summary>
        /// This method is called by <c>XmlSerializer</c> to serialize an object to XML.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        public void WriteXml(XmlWriter writer)
        {
            // No wrapper element is written here; XmlSerializer writes it itself, which is why
            // ReadXml must consume it.
            this.WriteXmlElement(writer);
        }

        /// <summary>
        /// This method reads the object from XML.
        /// </summary>
        /// <param name="reader">Reader to read from.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected virtual void ReadXmlElement([NotNull] XmlReader reader)
        {
            // Virtual hook: the reader is positioned just inside the wrapper element and must be
            // left just before its end tag.
            ContractUtils.RequiresNotNull(reader, nameof(reader));
        }

        /// <summary>
        /// This method writes the object to XML.
        /// </summary>
        /// <param name="writer">Writer to write to.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected virtual void WriteXmlElement([NotNull] XmlWriter writer)
        {
            // Virtual hook: writes content only, inside the wrapper element that XmlSerializer
            // already opened.
            ContractUtils.RequiresNotNull(writer, nameof(writer));
        }

        #endregion

        #region Defaults for Serializing

        /// <summary>
        /// Resets the value of <see cref="CertificateAcceptancePolicy"/> to the default.
        /// <para/>
        /// Method defined to allow usage from Visual Designer.
        /// </summary>
        protected void ResetCertificateAcceptancePolicy()
        {
            // The designer finds Reset<Property> and ShouldSerialize<Property> by name through
            // reflection, so renaming the property requires renaming both methods.
            this.CertificateAcceptancePolicy = DefaultCertificateAcceptancePolicy;
        }

        /// <summary>
        /// Returns <c>true</c> if the value of <see cref="CertificateAcceptancePolicy"/> should be serialized.
        /// <para/>
        /// Method defined to allow usage from Visual Designer.
        /// </summary>
        protected bool ShouldSerializeCertificateAcceptancePolicy()
        {
            // Uses the policy type's != operator, so a value that equals the default is not
            // written out.
            return this.CertificateAcceptancePolicy != DefaultCertificateAcceptancePolicy;
        }

        /// <summary>
        /// Resets the value of <see cref="EndpointDescriptionChecks"/> to the default.
        /// <para/>
        /// Method defined to allow usage from Visual Designer.
        /// </summary>
        protected void ResetEndpointDescriptionChecks()
        {
            this.EndpointDescriptionChecks = DefaultEndpointDescriptionChecks;
        }

        /// <summary>
        /// Returns <c>true</c> if the value of <see cref="EndpointDescriptionChecks"/> should be serialized.
        /// <para/>
        /// Method defined to allow usage from Visual Designer.
        /// </summary>
        protected bool ShouldSerializeEndpointDescriptionChecks()
        {
            return this.EndpointDescriptionChecks != DefaultEndpointDescriptionChecks;
        }

        /// <summary>
        /// Resets the value of <see cref="EndpointSelectionPolicy"/> to the default.
        /// <para/>
        /// Method defined to allow usage from Visual Designer.
        /// </summary>
        protected void ResetEndpointSelectionPolicy()
        {
            this.EndpointSelectionPolicy = DefaultEndpointSelectionPolicy;
        }

        /// <summary>
        /// Returns <c>true</c> if the value of <see cref="EndpointSelectionPolicy"/> should be serialized.
        /// <para/>
        /// Method defined to allow usage from Visual Designer.
        /// </summary>
        protected bool ShouldSerializeEndpointSelectionPolicy()
        {
            return this.EndpointSelectionPolicy != DefaultEndpointSelectionPolicy;
        }

        /// <summary>
        /// Resets the value of <see cref="UserIdentity"/> to the default.
        /// <para/>
        /// Method defined to allow usage from Visual Designer.
        /// </summary>
        protected void ResetUserIdentity()
        {
            this.UserIdentity = DefaultUserIdentity;
        }

        /// <summary>
        /// Returns <c>true</c> if the value of <see cref="UserIdentity"/> should be serialized.
        /// <para/>
        /// Method defined to allow usage from Visual Designer.
        /// </summary>
        protected bool ShouldSerializeUserIdentity()
        {
            return this.UserIdentity != DefaultUserIdentity;
        }

        /// <summary>
        /// Resets the value of <see cref="UserTokenSelectionPolicy"/> to the default.
        /// <para/>
        /// Method defined to allow usage from Visual Designer.
        /// </summary>
        protected void ResetTokenSelectionPolicy()
        {
            // Restores the internal token selection policy; the class invariant requires it to
            // stay non-null.
            this.UserTokenSelectionPolicy = DefaultTokenSelectionPolicy;
        }

        /// <summary>
        /// Returns <c>true</c> if the value of <see cref="UserTokenSelectionPolicy"/> should be serialized.
        /// <para/>
        /// Method defined to allow usage from Visual Designer.
        /// </summary>
        protected bool ShouldSerializeTokenSelectionPolicy()
        {
            return this.UserTokenSelectionPolicy != DefaultTokenSelectionPolicy;
        }

        #endregion

        #region Object Invariant

        // The Code Contracts rewriter checks these invariants at the end of every public member.
        // The private LocaleId field and the token selection policy must never become null.
        [ContractInvariantMethod]
        [UsedImplicitly]
        private void ObjectInvariant()
        {
            Contract.Invariant(_localeId != null);
            Contract.Invariant(this.UserTokenSelectionPolicy != null);
        }

        #endregion

        /// <summary>
        /// Receives the <c>Type</c> information in its non-overridden form.
        /// </summary>
        /// <returns>System type.</returns>
        Type _UAClientSessionParameters.GetType()
        {
            // base.GetType returns the runtime type; this explicit implementation exposes it to
            // COM clients through the interface.
            return base.GetType();
        }
    }
}
