/*
 * Holds the session-level settings of a UA client as a value-like object, with a validating setter
 * and a default for each setting, plus copying, equality, hashing, XML round-tripping and a
 * COM-facing interface. The default constructor calls Reset, which assigns each property declared
 * here through its setter. The copy constructor rebuilds the source member by member, giving the
 * policies and the identity new objects from their own copy constructors. Equals, MembersEqual and
 * GetHashCode cover the same set of members, so two separately built instances with the same
 * settings are equal and hash alike. WriteXmlElement emits child elements in one fixed order, and
 * ReadXmlElement reads them back in that order through the same setters, so the range rules also
 * apply to loaded data.
 */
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
using BriviNex.BaseLib.IdentityModel.User;
using BriviNex.BaseLib.Testing;
using BriviNex.BaseLib.Xml;

namespace BriviNex.EasyOpc.UA.Engine
{
    #region Class UAClientSessionParameters

    /// <summary>
    /// Contains parameters that influence the behavior of the component on the
    /// session level.
    /// </summary>
    [Guid("088E204B-29F9-4336-BB86-3270673DC5CD")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(_UAClientSessionParameters))]
    [ComVisible(true)]
    [Description("Contains parameters that influence the behavior of the component on the session level.")]
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Designable]
    [Instances(typeof(UAClientSessionParameters))]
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
    public class UAClientSessionParameters : Parameters, _UAClientSessionParameters, IXmlSerializable
    {
        // Namespace passed with each element name in ReadXmlElement and WriteXmlElement; a reader
        // positioned on an element in another namespace fails the name check. Changing this value
        // therefore makes XML written with the old value unreadable.
        private const string XmlNs = "http://schemas.datacontract.org/2004/07/BriviNex.EasyOpc.UA.Engine";

        #region Construction

        /// <summary>
        /// Construction from different sources.
        /// </summary>

        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UAClientSessionParameters()
        {
            // Reset is virtual, so a subclass override runs here before that subclass's
            // constructor body, and the override must not depend on fields the body sets. Reset
            // moves each property from its CLR zero state (null references, 0 timeouts) to values
            // the setters accept; for example, CloseTimeout goes from 0 to 10000.
            Reset();
        }

        // Copy constructor: every property of the source is assigned in the body below, so Reset
        // is not needed. Most reference-typed members get a new object from their type's copy
        // constructor instead of sharing the source's reference.
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public UAClientSessionParameters([NotNull] UAClientSessionParameters clientSessionParameters)
        {
            // A null source fails this contract with ArgumentNullException before any member is
            // read.
            Contract.Requires<ArgumentNullException>(clientSessionParameters != null, "clientSessionParameters");
            // The certificate policy must be present, because its copy constructor is called with
            // it below; a null fails with ArgumentException.
            Contract.Requires<ArgumentException>(clientSessionParameters.CertificateAcceptancePolicy != null);
            // Same rule for the endpoint selection policy, checked before the
            // UAEndpointSelectionPolicy copy constructor receives it.
            Contract.Requires<ArgumentException>(clientSessionParameters.EndpointSelectionPolicy != null, "The EndpointSelectionPolicy must be specified in the UAClientSessionParameters.");

            // The order of these assignments carries no dependency: each property has its own
            // backing store, and no setter here reads another property. Scalars still pass through
            // their setters, so they face the same range checks as any other assignment.
            AcknowledgedMessagesLimit = clientSessionParameters.AcknowledgedMessagesLimit;
            AllowEndpointDomainPrompt = clientSessionParameters.AllowEndpointDomainPrompt;
            // A new UACertificateAcceptancePolicy is built from the source's, so the two instances
            // hold separate policy objects.
            CertificateAcceptancePolicy = new UACertificateAcceptancePolicy(clientSessionParameters.CertificateAcceptancePolicy);
            CheckAvailableSequenceNumbers = clientSessionParameters.CheckAvailableSequenceNumbers;
            CheckBrowseResults = clientSessionParameters.CheckBrowseResults;
            CheckEndpointDomain = clientSessionParameters.CheckEndpointDomain;
            CheckNotificationMessage = clientSessionParameters.CheckNotificationMessage;
            CheckSessionId = clientSessionParameters.CheckSessionId;
            CloseTimeout = clientSessionParameters.CloseTimeout;
            DiagnosticsMasks = clientSessionParameters.DiagnosticsMasks;
            // Unlike the policies around it, EndpointDescriptionChecks is assigned by reference,
            // so source and copy hold the same UAEndpointDescriptionChecks object and changes made
            // inside that object show in both.
            EndpointDescriptionChecks = clientSessionParameters.EndpointDescriptionChecks;
            // A separate endpoint selection policy object is built for the copy through its copy
            // constructor.
            EndpointSelectionPolicy = new UAEndpointSelectionPolicy(clientSessionParameters.EndpointSelectionPolicy);
            EndpointSelectionTimeout = clientSessionParameters.EndpointSelectionTimeout;
            KeepAliveInterval = clientSessionParameters.KeepAliveInterval;
            KeepAliveIntervalDebug = clientSessionParameters.KeepAliveIntervalDebug;
            // The backing field is written directly, bypassing the LocaleId setter's null
            // contract. The source's getter returns a field that its own setter keeps non-null,
            // and strings are immutable, so sharing the reference has no side effects.
            _localeId = clientSessionParameters.LocaleId;
            PendingMessagesLimit = clientSessionParameters.PendingMessagesLimit;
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
            // The internal UserTokenSelectionPolicy has no validating setter, unlike the public
            // reference-typed properties. It receives a new TokenSelectionPolicy built from the
            // source's.
            UserTokenSelectionPolicy = new TokenSelectionPolicy(clientSessionParameters.UserTokenSelectionPolicy);
            UpdateEndpointBeforeConnect = clientSessionParameters.UpdateEndpointBeforeConnect;
            // The UserIdentity setter rejects null, and it receives the new identity built from
            // the source's.
            UserIdentity = new UserIdentity(clientSessionParameters.UserIdentity);
        }

        #endregion

        #region Default instances

        /// <summary>
        /// Default instance of the <see cref="UAClientSessionParameters"/> class.
        /// </summary>
        [NotNull]
        public static UAClientSessionParameters Default
        {
            // Each read runs the default constructor and returns a new object. A caller may
            // therefore change the result without affecting later reads: two reads are equal by
            // Equals and == but are distinct references.
            get { return new UAClientSessionParameters(); }
        }

        #endregion

        #region Operators

        /// <summary>
        /// Determines whether two instances are equal.
        /// </summary>
        public static bool operator ==([CanBeNull] UAClientSessionParameters left, [CanBeNull] UAClientSessionParameters right)
        {
            // Delegates to the static object.Equals. That method returns true when both sides are
            // null and false when only one is; otherwise it calls the virtual Equals below, so
            // this operator never recurses into itself.
            return Equals(left, right);
        }

        /// <summary>
        /// Determines whether two instances are not equal.
        /// </summary>
        public static bool operator !=([CanBeNull] UAClientSessionParameters left, [CanBeNull] UAClientSessionParameters right)
        {
            // Exact negation of the equality result, so null handling is the same as for ==.
            return !Equals(left, right);
        }

        #endregion

        #region Predefined instances

        // These five static accessors keep the reference-typed defaults in one place. Reset and
        // the Reset/ShouldSerialize pairs at the end read them. Each returns whatever its type's
        // Default member yields, and nothing is copied here.
        [NotNull]
        private static UACertificateAcceptancePolicy DefaultCertificateAcceptancePolicy
        {
            get { return UACertificateAcceptancePolicy.Default; }
        }

        [NotNull]
        private static UAEndpointDescriptionChecks DefaultEndpointDescriptionChecks
        {
            get { return UAEndpointDescriptionChecks.Default; }
        }

        [NotNull]
        private static UAEndpointSelectionPolicy DefaultEndpointSelectionPolicy
        {
            get { return UAEndpointSelectionPolicy.Default; }
        }

        [NotNull]
        private static TokenSelectionPolicy DefaultTokenSelectionPolicy
        {
            get { return TokenSelectionPolicy.Default; }
        }

        [NotNull]
        private static UserIdentity DefaultUserIdentity
        {
            get { return UserIdentity.Default; }
        }

        #endregion

        #region Default property values

        /// <summary>
        /// Default value of the <see cref="AcknowledgedMessagesLimit"/> property.
        /// </summary>
        public const int DefaultAcknowledgedMessagesLimit = 100;

        /// <summary>
        /// Default value of the <see cref="AllowEndpointDomainPrompt"/> property.
        /// </summary>
        public const bool DefaultAllowEndpointDomainPrompt = true;

        /// <summary>
        /// Default value of the <see cref="CheckAvailableSequenceNumbers"/> property.
        /// </summary>
        public const bool DefaultCheckAvailableSequenceNumbers = false;

        /// <summary>
        /// Default value of the <see cref="CheckBrowseResults"/> property.
        /// </summary>
        public const bool DefaultCheckBrowseResults = false;

        /// <summary>
        /// Default value of the <see cref="CheckEndpointDomain"/> property.
        /// </summary>
        public const bool DefaultCheckEndpointDomain = false;

        /// <summary>
        /// Default value of the <see cref="CheckNotificationMessage"/> property.
        /// </summary>
        public const bool DefaultCheckNotificationMessage = false;

        /// <summary>
        /// Default value of the <see cref="CheckSessionId"/> property.
        /// </summary>
        public const bool DefaultCheckSessionId = false;

        /// <summary>
        /// Default value of the <see cref="CloseTimeout"/> property.
        /// </summary>
        public const int DefaultCloseTimeout = 10000;

        /// <summary>
        /// Default value of the <see cref="DiagnosticsMasks"/> property.
        /// </summary>
        public const UADiagnosticsMasks DefaultDiagnosticsMasks = UADiagnosticsMasks.None;

        /// <summary>
        /// Default value of the <see cref="EndpointSelectionTimeout"/> property.
        /// </summary>
        public const int DefaultEndpointSelectionTimeout = 30000;

        /// <summary>
        /// Default value of the <see cref="KeepAliveInterval"/> property.
        /// </summary>
        public const int DefaultKeepAliveInterval = 5000;

        /// <summary>
        /// Default value of the <see cref="KeepAliveIntervalDebug"/> property.
        /// </summary>
        public const int DefaultKeepAliveIntervalDebug = 86400000;

        /// <summary>
        /// Default value of the <see cref="LocaleId"/> property.
        /// </summary>
        public const string DefaultLocaleId = "";

        /// <summary>
        /// Default value of the <see cref="PendingMessagesLimit"/> property.
        /// </summary>
        public const int DefaultPendingMessagesLimit = 100;

        /// <summary>
        /// Default value of the <see cref="RequireMatchingServerSoftwareCertificates"/> property.
        /// </summary>
        public const bool DefaultRequireMatchingServerSoftwareCertificates = false;

        /// <summary>
        /// Default value of the <see cref="RequireNonEmptyServerSignature"/> property.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "NonEmpty")]
        public const bool DefaultRequireNonEmptyServerSignature = false;

        /// <summary>
        /// Default value of the <see cref="RequireServerEndpointsMatchDiscovery"/> property.
        /// </summary>
        public const bool DefaultRequireServerEndpointsMatchDiscovery = false;

        /// <summary>
        /// Default value of the <see cref="RequireTimestampsAsRequested"/> property.
        /// </summary>
        public const bool DefaultRequireTimestampsAsRequested = false;

        /// <summary>
        /// Default value of the <see cref="RequireUniqueAuthenticationToken"/> property.
        /// </summary>
        public const bool DefaultRequireUniqueAuthenticationToken = false;

        /// <summary>
        /// Default value of the <see cref="RequireUniqueServerNonce"/> property.
        /// </summary>
        public const bool DefaultRequireUniqueServerNonce = false;

        /// <summary>
        /// Default value of the <see cref="RequireValidAuthenticationToken"/> property.
        /// </summary>
        public const bool DefaultRequireValidAuthenticationToken = false;

        /// <summary>
        /// Default value of the <see cref="RequireValidServerNonce"/> property.
        /// </summary>
        public const bool DefaultRequireValidServerNonce = false;

        /// <summary>
        /// Default value of the <see cref="RetrialDelay"/> property.
        /// </summary>
        public const int DefaultRetrialDelay = 10000;

        /// <summary>
        /// Default value of the <see cref="SanitizeReferenceDescriptions"/> property.
        /// </summary>
        public const bool DefaultSanitizeReferenceDescriptions = false;

        /// <summary>
        /// Default value of the <see cref="SelectBestEndpoint"/> property.
        /// </summary>
        public const bool DefaultSelectBestEndpoint = true;

        /// <summary>
        /// Default value of the <see cref="SessionConnectTimeout"/> property.
        /// </summary>
        public const int DefaultSessionConnectTimeout = 60000;

        /// <summary>
        /// Default value of the <see cref="SessionTimeout"/> property.
        /// </summary>
        public const int DefaultSessionTimeout = 60000;

        /// <summary>
        /// Default value of the <see cref="ShortestAllowedRevisedSessionTimeout"/> property.
        /// </summary>
        public const double DefaultShortestAllowedRevisedSessionTimeout = 0.0;

        /// <summary>
        /// Default value of the <see cref="UpdateEndpointBeforeConnect"/> property.
        /// </summary>
        public const bool DefaultUpdateEndpointBeforeConnect = false;

        #endregion

        #region Public properties

        /// <summary>
        /// Maximum number of acknowledged sequence numbers kept on the client.
        /// </summary>
        [Description("Maximum number of acknowledged sequence numbers kept on the client.")]
        [DefaultValue(DefaultAcknowledgedMessagesLimit)]
        [PropertyBehavior(true)]
        [InvalidValue(-1, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(-2000, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(int.MinValue, typeof(ArgumentOutOfRangeException))]
        [ValidValue(0)]
        [ValidValue(1)]
        [ValidValue(2000)]
        [ValidValue(int.MaxValue)]
        public int AcknowledgedMessagesLimit
        {
            // Plain read of the backing field; it holds 0 only until Reset or the copy constructor
            // assigns it.
            get { return _acknowledgedMessagesLimit; }
            set
            {
                // Zero is accepted here, unlike the timeouts below. Any negative value fails with
                // ArgumentOutOfRangeException; for example, 0 and int.MaxValue are stored and -1
                // throws.
                Contract.Requires<ArgumentOutOfRangeException>(value >= 0);
                _acknowledgedMessagesLimit = value;
            }
        }
        private int _acknowledgedMessagesLimit;

        /// <summary>
        /// Determines whether the component can interact with the user when
        /// checking the host name in the endpoint URL with the domain names in
        /// the server certificate.
        /// </summary>
        [Description("Determines whether the component can interact with the user when checking the host name in the endpoint URL with the domain names in the server certificate.")]
        [DefaultValue(DefaultAllowEndpointDomainPrompt)]
        [PropertyBehavior(true)]
        [RefreshProperties(RefreshProperties.All)]
        [ValidValue(false)]
        [ValidValue(true)]
        public bool AllowEndpointDomainPrompt { get; set; }

        /// <summary>
        /// Determines which server certificates are accepted.
        /// </summary>
        [Description("Determines which server certificates are accepted.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [PropertyBehavior(true)]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [ValidValues(typeof(UACertificateAcceptancePolicy))]
        [ValidValues("BriviNex.EasyOpcUAFactory.UACertificateAcceptancePolicyInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        public UACertificateAcceptancePolicy CertificateAcceptancePolicy
        {
            // Returns the stored policy object itself, so changes made through the returned
            // reference affect this instance.
            get { return _certificateAcceptancePolicy; }
            set
            {
                // Null is refused because GetHashCode, MembersEqual and WriteXmlElement call
                // members of this object with no null test of their own.
                Contract.Requires<ArgumentNullException>(value != null, "value");
                _certificateAcceptancePolicy = value;
            }
        }
        private UACertificateAcceptancePolicy _certificateAcceptancePolicy;

        /// <summary>
        /// Check the available sequence numbers in the Publish or Republish
        /// response.
        /// </summary>
        [Description("Check the available sequence numbers in the Publish or Republish response.")]
        [DefaultValue(DefaultCheckAvailableSequenceNumbers)]
        [PropertyBehavior(true)]
        [ValidValue(false)]
        [ValidValue(true)]
        public bool CheckAvailableSequenceNumbers { get; set; }

        /// <summary>
        /// Check that browse results.
        /// </summary>
        [Description("Check that browse results.")]
        [DefaultValue(DefaultCheckBrowseResults)]
        [PropertyBehavior(true)]
        [ValidValue(false)]
        [ValidValue(true)]
        public bool CheckBrowseResults { get; set; }

        /// <summary>
        /// Check that the host name in the endpoint URL matches with the
        /// domain names in the server certificate.
        /// </summary>
        [Description("Check that the host name in the endpoint URL matches with the domain names in the server certificate.")]
        [DefaultValue(DefaultCheckEndpointDomain)]
        [PropertyBehavior(true)]
        [ValidValue(false)]
        [ValidValue(true)]
        public bool CheckEndpointDomain { get; set; }

        /// <summary>
        /// Check the notification message in Publish or Republish responses.
        /// </summary>
        [Description("Check the notification message in Publish or Republish responses.")]
        [DefaultValue(DefaultCheckNotificationMessage)]
        [PropertyBehavior(true)]
        [ValidValue(false)]
        [ValidValue(true)]
        public bool CheckNotificationMessage { get; set; }

        /// <summary>
        /// Check the session ID.
        /// </summary>
        [Description("Check the session ID.")]
        [DefaultValue(DefaultCheckSessionId)]
        [PropertyBehavior(true)]
        [ValidValue(false)]
        [ValidValue(true)]
        public bool CheckSessionId { get; set; }

        /// <summary>
        /// A timeout for closing the session (in milliseconds).
        /// </summary>
        [Description("A timeout for closing the session (in milliseconds).")]
        [DefaultValue(DefaultCloseTimeout)]
        [Editor("BriviNex.BaseLib.Design.NonZeroMillisecondsInt32Editor, BriviNex.BaseLibDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
        [PropertyBehavior(true)]
        [InvalidValue(-1, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(-2000, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(int.MinValue, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(0, typeof(ArgumentOutOfRangeException))]
        [ValidValue(1)]
        [ValidValue(2000)]
        [ValidValue(int.MaxValue)]
        public int CloseTimeout
        {
            // Reads the millisecond count the setter below validated.
            get { return _closeTimeout; }
            set
            {
                // Strictly positive: 0 is rejected along with negatives. Unlike
                // SessionConnectTimeout, this timeout cannot take Timeout.Infinite (-1); for
                // example, 1 is stored and 0 throws ArgumentOutOfRangeException.
                Contract.Requires<ArgumentOutOfRangeException>(value > 0);
                _closeTimeout = value;
            }
        }
        private int _closeTimeout;

        /// <summary>
        /// The types of vendor-specific diagnostics to be returned by the
        /// server in the responses.
        /// </summary>
        [Description("The types of vendor-specific diagnostics to be returned by the server in the responses.")]
        [DefaultValue(DefaultDiagnosticsMasks)]
        [Editor("BriviNex.BaseLib.Design.FlagsEnumEditor, BriviNex.BaseLibDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
        [PropertyBehavior(true)]
        [ValidValues(typeof(UADiagnosticsMasks))]
        public UADiagnosticsMasks DiagnosticsMasks { get; set; }

        /// <summary>
        /// Configures checks on an endpoint description.
        /// </summary>
        [Description("Configures checks on an endpoint description.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [PropertyBehavior(true)]
        [RefreshProperties(RefreshProperties.All)]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [ValidValues(typeof(UAEndpointDescriptionChecks))]
        [ValidValues("BriviNex.EasyOpcUAFactory.Engine.UAEndpointDescriptionChecksInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        public UAEndpointDescriptionChecks EndpointDescriptionChecks
        {
            // Returns the stored checks object, which may be shared with an instance this one was
            // copied from or to.
            get { return _endpointDescriptionChecks; }
            set
            {
                // A null would break MembersEqual and GetHashCode, which call Equals and
                // GetHashCode on this object directly, so it is rejected here with
                // ArgumentNullException.
                Contract.Requires<ArgumentNullException>(value != null, "value");
                _endpointDescriptionChecks = value;
            }
        }
        private UAEndpointDescriptionChecks _endpointDescriptionChecks;

        /// <summary>
        /// Determines how the UA client chooses the endpoint from the endpoints provided by the UA server.
        /// </summary>
        [Description("Determines how the UA client chooses the endpoint from the endpoints provided by the UA server.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [PropertyBehavior(true)]
        [RefreshProperties(RefreshProperties.All)]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [ValidValues(typeof(UAEndpointSelectionPolicy))]
        [ValidValues("BriviNex.EasyOpcUAFactory.UAEndpointSelectionPolicyInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        public UAEndpointSelectionPolicy EndpointSelectionPolicy
        {
            // Also shown by ToString as its third part.
            get { return _endpointSelectionPolicy; }
            set
            {
                // Null is rejected so that equality, hashing, XML writing and the copy
                // constructor's contract can rely on a value being present.
                Contract.Requires<ArgumentNullException>(value != null, "value");
                _endpointSelectionPolicy = value;
            }
        }
        private UAEndpointSelectionPolicy _endpointSelectionPolicy;

        /// <summary>
        /// A timeout for endpoint selection (in milliseconds).
        /// </summary>
        [Description("A timeout for endpoint selection (in milliseconds).")]
        [DefaultValue(DefaultEndpointSelectionTimeout)]
        [Editor("BriviNex.BaseLib.Design.NonZeroMillisecondsInt32Editor, BriviNex.BaseLibDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
        [PropertyBehavior(true)]
        [InvalidValue(-1, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(-2000, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(int.MinValue, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(0, typeof(ArgumentOutOfRangeException))]
        [ValidValue(1)]
        [ValidValue(2000)]
        [ValidValue(int.MaxValue)]
        public int EndpointSelectionTimeout
        {
            // Reads the validated endpoint selection timeout in milliseconds.
            get { return _endpointSelectionTimeout; }
            set
            {
                // Same rule as CloseTimeout: values from 1 through int.MaxValue are stored, and 0
                // or anything below throws ArgumentOutOfRangeException.
                Contract.Requires<ArgumentOutOfRangeException>(value > 0);
                _endpointSelectionTimeout = value;
            }
        }
        private int _endpointSelectionTimeout;

        /// <summary>
        /// How frequently the server is pinged to see if communication is still working (in milliseconds).
        /// </summary>
        [Description("How frequently the server is pinged to see if communication is still working (in milliseconds).")]
        [DefaultValue(DefaultKeepAliveInterval)]
        [Editor("BriviNex.BaseLib.Design.NonZeroMillisecondsInt32Editor, BriviNex.BaseLibDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
        [PropertyBehavior(true)]
        [InvalidValue(-1, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(-2000, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(int.MinValue, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(0, typeof(ArgumentOutOfRangeException))]
        [ValidValue(1)]
        [ValidValue(2000)]
        [ValidValue(int.MaxValue)]
        public int KeepAliveInterval
        {
            // Reads the keep-alive period in milliseconds.
            get { return _keepAliveInterval; }
            set
            {
                // Must be above zero; for example, the default 5000 is accepted, while 0 and -2000
                // throw.
                Contract.Requires<ArgumentOutOfRangeException>(value > 0);
                _keepAliveInterval = value;
            }
        }
        private int _keepAliveInterval;

        /// <summary>
        /// Keep alive interval used when a debugger is attached (in milliseconds).
        /// </summary>
        [Description("Keep alive interval used when a debugger is attached (in milliseconds).")]
        [DefaultValue(DefaultKeepAliveIntervalDebug)]
        [Editor("BriviNex.BaseLib.Design.NonZeroMillisecondsInt32Editor, BriviNex.BaseLibDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
        [PropertyBehavior(true)]
        [InvalidValue(-1, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(-2000, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(int.MinValue, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(0, typeof(ArgumentOutOfRangeException))]
        [ValidValue(1)]
        [ValidValue(2000)]
        [ValidValue(int.MaxValue)]
        public int KeepAliveIntervalDebug
        {
            // Reads the keep-alive period meant for debugging sessions, in milliseconds.
            get { return _keepAliveIntervalDebug; }
            set
            {
                // Same positive-only rule. The default 86400000 ms is 86400 s, or 24 hours. The
                // largest value the check allows, int.MaxValue ms, is about 24.8 days.
                Contract.Requires<ArgumentOutOfRangeException>(value > 0);
                _keepAliveIntervalDebug = value;
            }
        }
        private int _keepAliveIntervalDebug;

        /// <summary>
        /// Locale id to be used by the server for localized strings.
        /// </summary>
        [Description("Locale id to be used by the server for localized strings.")]
        [DefaultValue(DefaultLocaleId)]
        [PropertyBehavior(true)]
        [NotNull]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [ValidValues(typeof(string))]
        [ValidValues("BriviNex.BaseLibFactory.StringInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        public string LocaleId
        {
            // Never null once constructed: this setter rejects null, and the other writers copy a
            // non-null value or substitute the empty string.
            get { return _localeId; }
            set
            {
                // The empty string, which is the default, is accepted. The COM accessor and
                // ReadXmlElement both turn a null into the empty string before it reaches this
                // check.
                Contract.Requires<ArgumentNullException>(value != null, "value");
                _localeId = value;
            }
        }
        // Written only by the setter above and by the copy constructor, which reads another
        // instance's non-null value. This is why equality, hashing and XML writing use LocaleId
        // with no null test.
        [NotNull]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _localeId;

        /// <summary>
        /// Maximum number of messages kept that are not OK to receive again.
        /// </summary>
        [Description("Maximum number of messages kept that are not OK to receive again.")]
        [DefaultValue(DefaultPendingMessagesLimit)]
        [PropertyBehavior(true)]
        [InvalidValue(-1, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(-2000, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(int.MinValue, typeof(ArgumentOutOfRangeException))]
        [ValidValue(0)]
        [ValidValue(1)]
        [ValidValue(2000)]
        [ValidValue(int.MaxValue)]
        public int PendingMessagesLimit
        {
            // Reads the limit on kept pending messages.
            get { return _pendingMessagesLimit; }
            set
            {
                // Zero is allowed, as for AcknowledgedMessagesLimit; only negative values throw
                // ArgumentOutOfRangeException.
                Contract.Requires<ArgumentOutOfRangeException>(value >= 0);
                _pendingMessagesLimit = value;
            }
        }
        private int _pendingMessagesLimit;

        /// <summary>
        /// Enforces that the server must provide software certificates matching the product URIs.
        /// </summary>
        [Description("Enforces that the server must provide software certificates matching the product URIs.")]
        [DefaultValue(DefaultRequireMatchingServerSoftwareCertificates)]
        [PropertyBehavior(true)]
        [ValidValue(false)]
        [ValidValue(true)]
        public bool RequireMatchingServerSoftwareCertificates { get; set; }

        /// <summary>
        /// Enforce that the server returns a non-empty signature.
        /// </summary>
        [Description("Enforce that the server returns a non-empty signature.")]
        [DefaultValue(DefaultRequireNonEmptyServerSignature)]
        [PropertyBehavior(true)]
        [ValidValue(false)]
        [ValidValue(true)]
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "NonEmpty")]
        public bool RequireNonEmptyServerSignature { get; set; }

        /// <summary>
        /// Enforce that the endpoints returned by the server when creating a session match those returned from the discovery endpoint.
        /// </summary>
        [Description("Enforce that the endpoints returned by the server when creating a session match those returned from the discovery endpoint.")]
        [DefaultValue(DefaultRequireServerEndpointsMatchDiscovery)]
        [PropertyBehavior(true)]
        [ValidValue(false)]
        [ValidValue(true)]
        public bool RequireServerEndpointsMatchDiscovery { get; set; }

        /// <summary>
        /// Enforce that the server provides the source and/or server timestamps as requested.
        /// </summary>
        [Description("Enforce that the server provides the source and/or server timestamps as requested.")]
        [DefaultValue(DefaultRequireTimestampsAsRequested)]
        [PropertyBehavior(true)]
        [ValidValue(false)]
        [ValidValue(true)]
        public bool RequireTimestampsAsRequested { get; set; }

        /// <summary>
        /// Enforce that the server provides a unique authentication token.
        /// </summary>
        [Description("Enforce that the server provides a unique authentication token.")]
        [DefaultValue(DefaultRequireUniqueAuthenticationToken)]
        [PropertyBehavior(true)]
        [ValidValue(false)]
        [ValidValue(true)]
        public bool RequireUniqueAuthenticationToken { get; set; }

        /// <summary>
        /// Enforce that the server provides a unique server nonce.
        /// </summary>
        [Description("Enforce that the server provides a unique server nonce.")]
        [DefaultValue(DefaultRequireUniqueServerNonce)]
        [PropertyBehavior(true)]
        [ValidValue(false)]
        [ValidValue(true)]
        public bool RequireUniqueServerNonce { get; set; }

        /// <summary>
        /// Enforce that the server provides a valid authentication token.
        /// </summary>
        [Description("Enforce that the server provides a valid authentication token.")]
        [DefaultValue(DefaultRequireValidAuthenticationToken)]
        [PropertyBehavior(true)]
        [ValidValue(false)]
        [ValidValue(true)]
        public bool RequireValidAuthenticationToken { get; set; }

        /// <summary>
        /// Enforce that the server provides a valid server nonce.
        /// </summary>
        [Description("Enforce that the server provides a valid server nonce.")]
        [DefaultValue(DefaultRequireValidServerNonce)]
        [PropertyBehavior(true)]
        [ValidValue(false)]
        [ValidValue(true)]
        public bool RequireValidServerNonce { get; set; }

        /// <summary>
        /// A delay before the component will try to reconnect the session (in milliseconds).
        /// </summary>
        [Description("A delay before the component will try to reconnect the session (in milliseconds).")]
        [DefaultValue(DefaultRetrialDelay)]
        [Editor("BriviNex.BaseLib.Design.MillisecondsInt32Editor, BriviNex.BaseLibDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
        [PropertyBehavior(true)]
        [RefreshProperties(RefreshProperties.All)]
        [InvalidValue(-1, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(-2000, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(int.MinValue, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(0, typeof(ArgumentOutOfRangeException))]
        [ValidValue(1)]
        [ValidValue(2000)]
        [ValidValue(int.MaxValue)]
        public int RetrialDelay
        {
            // Reads the reconnect delay in milliseconds.
            get { return _retrialDelay; }
            set
            {
                // Strictly positive, like the other delays. ToString shows this value first; for
                // example, an instance with default values prints as RetrialDelay=10000.
                Contract.Requires<ArgumentOutOfRangeException>(value > 0);
                _retrialDelay = value;
            }
        }
        private int _retrialDelay;

        /// <summary>
        /// Sanitize the reference descriptions (from browsing).
        /// </summary>
        [Description("Sanitize the reference descriptions (from browsing).")]
        [DefaultValue(DefaultSanitizeReferenceDescriptions)]
        [PropertyBehavior(true)]
        [ValidValue(false)]
        [ValidValue(true)]
        public bool SanitizeReferenceDescriptions { get; set; }

        /// <summary>
        /// Determines whether the component will automatically attempt to select the best endpoint.
        /// </summary>
        [Description("Determines whether the component will automatically attempt to select the best endpoint.")]
        [DefaultValue(DefaultSelectBestEndpoint)]
        [PropertyBehavior(true)]
        [ValidValue(false)]
        [ValidValue(true)]
        public bool SelectBestEndpoint { get; set; }

        /// <summary>
        /// A session connect timeout (in milliseconds).
        /// </summary>
        [Description("A session connect timeout (in milliseconds).")]
        [DefaultValue(DefaultSessionConnectTimeout)]
        [Editor("BriviNex.BaseLib.Design.NonZeroMillisecondsInt32Editor, BriviNex.BaseLibDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
        [PropertyBehavior(true)]
        [InvalidValue(-2000, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(0, typeof(ArgumentOutOfRangeException))]
        [ValidValue(-1)]
        [ValidValue(1)]
        [ValidValue(2000)]
        [ValidValue(int.MaxValue)]
        public int SessionConnectTimeout
        {
            // May return -1, meaning no time limit, which the setter below allows for this
            // property alone.
            get { return _sessionConnectTimeout; }
            set
            {
                // The only timeout that also accepts System.Threading.Timeout.Infinite (-1).
                // Traced cases: -1 passes the first test, 1 passes the second, and 0 and -2000
                // fail both and throw ArgumentOutOfRangeException.
                Contract.Requires<ArgumentOutOfRangeException>(value == System.Threading.Timeout.Infinite || value > 0);
                _sessionConnectTimeout = value;
            }
        }
        private int _sessionConnectTimeout;

        /// <summary>
        /// A session timeout (in milliseconds).
        /// </summary>
        [Description("A session timeout (in milliseconds).")]
        [DefaultValue(DefaultSessionTimeout)]
        [Editor("BriviNex.BaseLib.Design.NonZeroMillisecondsInt32Editor, BriviNex.BaseLibDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
        [PropertyBehavior(true)]
        [RefreshProperties(RefreshProperties.All)]
        [InvalidValue(-1, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(-2000, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(int.MinValue, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(0, typeof(ArgumentOutOfRangeException))]
        [ValidValue(1)]
        [ValidValue(2000)]
        [ValidValue(int.MaxValue)]
        public int SessionTimeout
        {
            // Reads the requested session timeout in milliseconds.
            get { return _sessionTimeout; }
            set
            {
                // Strictly positive: 0 and Timeout.Infinite both throw, so only finite positive
                // counts are stored through this setter.
                Contract.Requires<ArgumentOutOfRangeException>(value > 0);
                _sessionTimeout = value;
            }
        }
        private int _sessionTimeout;

        /// <summary>
        /// Shortest allowed revised session timeout (in milliseconds).
        /// </summary>
        [Description("Shortest allowed revised session timeout (in milliseconds).")]
        [DefaultValue(DefaultShortestAllowedRevisedSessionTimeout)]
        [Editor("BriviNex.BaseLib.Design.MillisecondsDoubleEditor, BriviNex.BaseLibDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
        [PropertyBehavior(true)]
        [RefreshProperties(RefreshProperties.All)]
        [InvalidValue(-1.7976931348623157E+308, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(-2000.0, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(-5e-324, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(-1.0, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(Double.NaN, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(Double.NegativeInfinity, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(Double.PositiveInfinity, typeof(ArgumentOutOfRangeException))]
        [ValidValue(0.0)]
        [ValidValue(5e-324)]
        [ValidValue(1.0)]
        [ValidValue(2000.0)]
        [ValidValue(1.7976931348623157E+308)]
        public double ShortestAllowedRevisedSessionTimeout
        {
            // Reads a double in milliseconds, 0.0 by default.
            get { return _shortestAllowedRevisedSessionTimeout; }
            set
            {
                // Accepts 0 and any finite positive double. NaN fails because the comparison NaN
                // >= 0.0 is false. Negative infinity fails the same comparison. Positive infinity
                // passes it and is then refused by IsPositiveInfinity. For example, 0.0 and 5e-324
                // are stored, while -5e-324 throws.
                Contract.Requires<ArgumentOutOfRangeException>((value >= 0.0) && !double.IsPositiveInfinity(value));
                _shortestAllowedRevisedSessionTimeout = value;
            }
        }
        private double _shortestAllowedRevisedSessionTimeout;

        /// <summary>
        /// Whether to update the endpoint description with information from
        /// the server's discovery endpoint.
        /// </summary>
        [Description("Whether to update the endpoint description with information from the server's discovery endpoint.")]
        [DefaultValue(DefaultUpdateEndpointBeforeConnect)]
        [PropertyBehavior(true)]
        [ValidValue(false)]
        [ValidValue(true)]
        public bool UpdateEndpointBeforeConnect { get; set; }

        /// <summary>
        /// Specifies user's identity, using one or more
        /// user token infos.
        /// </summary>
        [Description("Specifies user's identity, using one or more user token infos.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [PropertyBehavior(true)]
        [RefreshProperties(RefreshProperties.All)]
        [SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId = "CheckSpelling_infos")]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [ValidValues(typeof(UserIdentity))]
        [ValidValues("BriviNex.BaseLibFactory.IdentityModel.User.UserIdentityInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        public UserIdentity UserIdentity
        {
            // Returns the stored identity object itself, not a copy.
            get { return _userIdentity; }
            set
            {
                // Null is rejected; GetHashCode, MembersEqual, ToString and WriteXmlElement all
                // use the stored identity.
                Contract.Requires<ArgumentNullException>(value != null, "value");
                _userIdentity = value;
            }
        }
        private UserIdentity _userIdentity;

        /// <summary>
        /// Rules for user token selection.
        /// </summary>
        [NotNull]
        internal TokenSelectionPolicy UserTokenSelectionPolicy { get; set; }

        #endregion

        #region Instance methods

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        public override bool Equals(object obj)
        {
            // An instance never equals null.
            if (ReferenceEquals(null, obj))
                return false;
            // The same reference is equal without comparing any member.
            if (ReferenceEquals(this, obj))
                return true;
            // Requires an exact runtime-type match: a subclass instance never equals a base
            // instance with identical settings, which keeps Equals symmetric. Only after this
            // check is the cast below guaranteed to succeed.
            if (obj.GetType() != GetType())
                return false;
            // Member-by-member comparison. MembersEqual is protected, so subclasses can call it
            // from their own Equals.
            return MembersEqual((UAClientSessionParameters) obj);
        }

        /// <summary>
        /// Returns a hash code for the value.
        /// </summary>
        /// <returns>A 32-bit signed integer hash code.</returns>
        public override int GetHashCode()
        {
            // unchecked lets the repeated multiplication by 397 wrap around on overflow instead of
            // throwing in a checked build. The code depends on property values, so an instance
            // must not be modified while it is a key in a hashed collection.
            unchecked
            {
                // Each step multiplies the running value by 397 and XORs in one member's hash, so
                // member order affects the result. Trace with defaults: 0*397 ^ 100 = 100 (an int
                // hashes to itself); then 100*397 = 39700, and 39700 ^ 1 (true hashes to 1) =
                // 39701.
                int hashCode = 0;
                hashCode = (hashCode * 397) ^ AcknowledgedMessagesLimit.GetHashCode();
                hashCode = (hashCode * 397) ^ AllowEndpointDomainPrompt.GetHashCode();
                hashCode = (hashCode * 397) ^ CertificateAcceptancePolicy.GetHashCode();
                // An int is XORed in without GetHashCode, which gives the same result, because
                // Int32.GetHashCode returns the value itself.
                hashCode = (hashCode * 397) ^ CloseTimeout;
                hashCode = (hashCode * 397) ^ CheckAvailableSequenceNumbers.GetHashCode();
                hashCode = (hashCode * 397) ^ CheckBrowseResults.GetHashCode();
                hashCode = (hashCode * 397) ^ CheckEndpointDomain.GetHashCode();
                hashCode = (hashCode * 397) ^ CheckNotificationMessage.GetHashCode();
                hashCode = (hashCode * 397) ^ CheckSessionId.GetHashCode();
                hashCode = (hashCode * 397) ^ CloseTimeout.GetHashCode();
                hashCode = (hashCode * 397) ^ DiagnosticsMasks.GetHashCode();
                hashCode = (hashCode * 397) ^ EndpointDescriptionChecks.GetHashCode();
                hashCode = (hashCode * 397) ^ EndpointSelectionPolicy.GetHashCode();
                hashCode = (hashCode * 397) ^ EndpointSelectionTimeout.GetHashCode();
                // The two keep-alive intervals are mixed in as raw int values, the same as their
                // GetHashCode results.
                hashCode = (hashCode * 397) ^ KeepAliveInterval;
                hashCode = (hashCode * 397) ^ KeepAliveIntervalDebug;
                // The string content hash matches the == test on LocaleId in MembersEqual. String
                // hash codes may differ between processes, so the combined code is only meaningful
                // within one run.
                hashCode = (hashCode * 397) ^ LocaleId.GetHashCode();
                hashCode = (hashCode * 397) ^ PendingMessagesLimit.GetHashCode();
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
                hashCode = (hashCode * 397) ^ ShortestAllowedRevisedSessionTimeout.GetHashCode();
                // This call needs UserTokenSelectionPolicy to be non-null. Unlike the public
                // reference-typed properties, it has no contract guarding its setter.
                hashCode = (hashCode * 397) ^ UserTokenSelectionPolicy.GetHashCode();
                hashCode = (hashCode * 397) ^ UpdateEndpointBeforeConnect.GetHashCode();
                hashCode = (hashCode * 397) ^ UserIdentity.GetHashCode();
                // Equal instances produce equal codes because each member hashed here is also
                // compared in MembersEqual.
                return hashCode;
            }
        }
        
        /// <summary>
        /// Sets all scalar members to their default values.
        /// </summary>
        public virtual void Reset()
        {
            // Every default is assigned through its setter, so each constant must satisfy its own
            // setter's rule; a default that broke it would make every construction throw.
            AcknowledgedMessagesLimit = DefaultAcknowledgedMessagesLimit;
            AllowEndpointDomainPrompt = DefaultAllowEndpointDomainPrompt;
            // Stores the object returned by UACertificateAcceptancePolicy.Default as is; unlike in
            // the copy constructor, no copy is made here.
            CertificateAcceptancePolicy = DefaultCertificateAcceptancePolicy;
            CheckAvailableSequenceNumbers = DefaultCheckAvailableSequenceNumbers;
            CheckBrowseResults = DefaultCheckBrowseResults;
            CheckEndpointDomain = DefaultCheckEndpointDomain;
            CheckNotificationMessage = DefaultCheckNotificationMessage;
            CheckSessionId = DefaultCheckSessionId;
            CloseTimeout = DefaultCloseTimeout;
            DiagnosticsMasks = DefaultDiagnosticsMasks;
            // The endpoint checks and the selection policy likewise take their Default objects
            // directly.
            EndpointDescriptionChecks = DefaultEndpointDescriptionChecks;
            EndpointSelectionPolicy = DefaultEndpointSelectionPolicy;
            EndpointSelectionTimeout = DefaultEndpointSelectionTimeout;
            KeepAliveInterval = DefaultKeepAliveInterval;
            KeepAliveIntervalDebug = DefaultKeepAliveIntervalDebug;
            LocaleId = DefaultLocaleId;
            PendingMessagesLimit = DefaultPendingMessagesLimit;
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
            SessionConnectTimeout = DefaultSessionConnectTimeout;
            SessionTimeout = DefaultSessionTimeout;
            ShortestAllowedRevisedSessionTimeout = DefaultShortestAllowedRevisedSessionTimeout;
            // The internal token policy is reset too, even though it has no public setter.
            // Equality, hashing and XML all include it, so leaving it out here would make a Reset
            // instance compare unequal to a new one.
            UserTokenSelectionPolicy = DefaultTokenSelectionPolicy;
            UpdateEndpointBeforeConnect = DefaultUpdateEndpointBeforeConnect;
            // The identity is assigned last; each assignment here is independent of the others.
            UserIdentity = DefaultUserIdentity;
        }

        /// <summary>
        /// Returns a <see cref="String"/> that represents the current <see cref="Object"/>.
        /// </summary>
        /// <returns>A <see cref="String"/> that represents the current <see cref="Object"/>.</returns>
        [NotNull]
        public override string ToString()
        {
            // Only three members appear. The doubled braces escape literal braces, so an instance
            // with default values yields text that starts with {RetrialDelay=10000, UserIdentity=
            // and continues with the identity's and the policy's own ToString output, followed by
            // a closing brace.
            return string.Format(CultureInfo.CurrentCulture, "{{RetrialDelay={0}, UserIdentity={1}, {2}}}", RetrialDelay, UserIdentity, EndpointSelectionPolicy);
        }

        #endregion

        #region IXmlSerializable members

        /// <summary>
        /// XML Schema is not supported.
        /// </summary>
        public XmlSchema GetSchema()
        {
            // Returning null is the usual answer for IXmlSerializable.GetSchema; no schema
            // describes the element layout below.
            return null;
        }

        /// <summary>
        /// Reads the XML content using the specified XML reader.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        public void ReadXml(XmlReader reader)
        {
            // MoveToContent skips whitespace, comments and the XML declaration to reach the
            // enclosing element that the serializer wrote around WriteXml's output.
            reader.MoveToContent();
            // Consumes the enclosing start tag so that the reader is ready for the first child
            // element, AcknowledgedMessagesLimit.
            reader.ReadStartElement();
            // Reads the children in the fixed order WriteXmlElement writes them.
            ReadXmlElement(reader);
            // Consumes the enclosing end tag, leaving the reader just after this object's XML, as
            // the calling serializer expects.
            reader.ReadEndElement();
        }

        /// <summary>
        /// Writes the XML content to the specified XML writer.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        public void WriteXml(XmlWriter writer)
        {
            // Writes only the child elements. For IXmlSerializable the serializer writes the
            // enclosing element itself, which is why ReadXml must consume a start and an end tag
            // that WriteXml never writes.
            WriteXmlElement(writer);
        }

        #endregion

        #region _UAClientSessionParameters interface implementation

        // COM clients get ToString's short form, not the full set of members.
        string _UAClientSessionParameters.DisplayString
        {
            // Goes through the virtual ToString, so a subclass override also changes what COM
            // clients see.
            get { return ToString(); }
        }

        string _UAClientSessionParameters.StandardName
        {
            // The cast calls the base class's _Parameters implementation, because this class keeps
            // no StandardName of its own.
            get { return ((_Parameters) this).StandardName; }
            // The setter forwards the same way, so both accessors act on the base class's state.
            set { ((_Parameters) this).StandardName = value; }
        }

        #endregion

        #region _UAClientSessionParameters members

        string _UAClientSessionParameters.LocaleId
        {
            // Returns the same non-null string as the public property.
            get { return LocaleId; }
            // A null string from a COM caller becomes the empty string here, so the LocaleId
            // contract never sees null through this path.
            set { LocaleId = value ?? ""; }
        }

        #endregion

        #region Protected methods

        /// <summary>
        /// Check whether other object has same property values as the current instance. 
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        protected bool MembersEqual([NotNull] UAClientSessionParameters other)
        {
            // Equals only calls this after its null and exact-type checks; a direct call with null
            // fails this contract.
            Contract.Requires<ArgumentNullException>(other != null, "other");

            // Stops at the first differing member. Reference members compare through their own
            // Equals. Strings use ==, which is ordinal and case-sensitive, so a locale of en-US
            // does not match en-us. The double is compared with ==, under which NaN would never
            // match, but its setter refuses NaN.
            return
                (AcknowledgedMessagesLimit == other.AcknowledgedMessagesLimit)
                && (AllowEndpointDomainPrompt == other.AllowEndpointDomainPrompt)
                && (CertificateAcceptancePolicy.Equals(other.CertificateAcceptancePolicy))
                && (CheckAvailableSequenceNumbers == other.CheckAvailableSequenceNumbers)
                && (CheckBrowseResults == other.CheckBrowseResults)
                && (CheckEndpointDomain == other.CheckEndpointDomain)
                && (CheckNotificationMessage == other.CheckNotificationMessage)
                && (CheckSessionId == other.CheckSessionId)
                && (CloseTimeout == other.CloseTimeout)
                && (DiagnosticsMasks == other.DiagnosticsMasks)
                && (EndpointDescriptionChecks.Equals(other.EndpointDescriptionChecks))
                && (EndpointSelectionPolicy.Equals(other.EndpointSelectionPolicy))
                && (EndpointSelectionTimeout == other.EndpointSelectionTimeout)
                && (KeepAliveInterval == other.KeepAliveInterval)
                && (KeepAliveIntervalDebug == other.KeepAliveIntervalDebug)
                && (LocaleId == other.LocaleId)
                && (PendingMessagesLimit == other.PendingMessagesLimit)
                && (RequireMatchingServerSoftwareCertificates == other.RequireMatchingServerSoftwareCertificates)
                && (RequireNonEmptyServerSignature == other.RequireNonEmptyServerSignature)
                && (RequireServerEndpointsMatchDiscovery == other.RequireServerEndpointsMatchDiscovery)
                && (RequireTimestampsAsRequested == other.RequireTimestampsAsRequested)
                && (RequireUniqueAuthenticationToken == other.RequireUniqueAuthenticationToken)
                && (RequireUniqueServerNonce == other.RequireUniqueServerNonce)
                && (RequireValidAuthenticationToken == other.RequireValidAuthenticationToken)
                && (RequireValidServerNonce == other.RequireValidServerNonce)
                && (RetrialDelay == other.RetrialDelay)
                && (SanitizeReferenceDescriptions == other.SanitizeReferenceDescriptions)
                && (SelectBestEndpoint == other.SelectBestEndpoint)
                && (SessionConnectTimeout == other.SessionConnectTimeout)
                && (SessionTimeout == other.SessionTimeout)
                && (ShortestAllowedRevisedSessionTimeout == other.ShortestAllowedRevisedSessionTimeout)
                && (UpdateEndpointBeforeConnect == other.UpdateEndpointBeforeConnect)
                && (UserIdentity.Equals(other.UserIdentity))
                && (UserTokenSelectionPolicy.Equals(other.UserTokenSelectionPolicy))
                ;
        }

        /// <summary>
        /// Reads the content of the element from the XML content using the specified XML reader.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected virtual void ReadXmlElement([NotNull] XmlReader reader)
        {
            // Each read call below expects the named element in XmlNs at the reader's position and
            // then moves past it. A missing, renamed or reordered element makes System.Xml throw
            // XmlException, so this sequence must match WriteXmlElement exactly.
            Contract.Requires<ArgumentNullException>(reader != null, "reader");

            // Each value goes through its property setter, so out-of-range data throws at the
            // element that holds it. For example, a CloseTimeout element containing 0 raises
            // ArgumentOutOfRangeException, and members read before it have already been
            // overwritten.
            AcknowledgedMessagesLimit = reader.ReadElementContentAsInt("AcknowledgedMessagesLimit", XmlNs);
            AllowEndpointDomainPrompt = reader.ReadElementContentAsBoolean("AllowEndpointDomainPrompt", XmlNs);
            // Nested objects are read from their own named elements, at the same positions where
            // WriteXmlElement serializes them.
            CertificateAcceptancePolicy = reader.DeserializeNotNull<UACertificateAcceptancePolicy>("CertificateAcceptancePolicy", XmlNs);
            CheckAvailableSequenceNumbers = reader.ReadElementContentAsBoolean("CheckAvailableSequenceNumbers", XmlNs);
            CheckBrowseResults = reader.ReadElementContentAsBoolean("CheckBrowseResults", XmlNs);
            CheckEndpointDomain = reader.ReadElementContentAsBoolean("CheckEndpointDomain", XmlNs);
            CheckNotificationMessage = reader.ReadElementContentAsBoolean("CheckNotificationMessage", XmlNs);
            CheckSessionId = reader.ReadElementContentAsBoolean("CheckSessionId", XmlNs);
            CloseTimeout = reader.ReadElementContentAsInt("CloseTimeout", XmlNs);
            // The flags enum is read from its own element, at the position where WriteXmlElement
            // writes it as an enum.
            DiagnosticsMasks = reader.ReadElementContentAsEnum<UADiagnosticsMasks>("DiagnosticsMasks", XmlNs);
            EndpointDescriptionChecks = reader.DeserializeNotNull<UAEndpointDescriptionChecks>("EndpointDescriptionChecks", XmlNs);
            EndpointSelectionPolicy = reader.DeserializeNotNull<UAEndpointSelectionPolicy>("EndpointSelectionPolicy", XmlNs);
            EndpointSelectionTimeout = reader.ReadElementContentAsInt("EndpointSelectionTimeout", XmlNs);
            KeepAliveInterval = reader.ReadElementContentAsInt("KeepAliveInterval", XmlNs);
            KeepAliveIntervalDebug = reader.ReadElementContentAsInt("KeepAliveIntervalDebug", XmlNs);
            // An empty LocaleId element reads as the empty string; the ?? additionally keeps a
            // null away from the setter.
            LocaleId = reader.ReadElementContentAsString("LocaleId", XmlNs) ?? "";
            // No element for PendingMessagesLimit lies between LocaleId and this one, as in
            // WriteXmlElement. After a read, that property keeps the value it already had, which
            // is 100 for an instance made by the default constructor.
            RequireMatchingServerSoftwareCertificates = reader.ReadElementContentAsBoolean("RequireMatchingServerSoftwareCertificates", XmlNs);
            RequireNonEmptyServerSignature = reader.ReadElementContentAsBoolean("RequireNonEmptyServerSignature", XmlNs);
            RequireServerEndpointsMatchDiscovery = reader.ReadElementContentAsBoolean("RequireServerEndpointsMatchDiscovery", XmlNs);
            RequireTimestampsAsRequested = reader.ReadElementContentAsBoolean("RequireTimestampsAsRequested", XmlNs);
            RequireUniqueAuthenticationToken = reader.ReadElementContentAsBoolean("RequireUniqueAuthenticationToken", XmlNs);
            RequireUniqueServerNonce = reader.ReadElementContentAsBoolean("RequireUniqueServerNonce", XmlNs);
            RequireValidAuthenticationToken = reader.ReadElementContentAsBoolean("RequireValidAuthenticationToken", XmlNs);
            RequireValidServerNonce = reader.ReadElementContentAsBoolean("RequireValidServerNonce", XmlNs);
            // RetrialDelay is read at the same point WriteXmlElement writes it, between the reply
            // checks and SanitizeReferenceDescriptions.
            RetrialDelay = reader.ReadElementContentAsInt("RetrialDelay", XmlNs);
            SanitizeReferenceDescriptions = reader.ReadElementContentAsBoolean("SanitizeReferenceDescriptions", XmlNs);
            SelectBestEndpoint = reader.ReadElementContentAsBoolean("SelectBestEndpoint", XmlNs);
            SessionConnectTimeout = reader.ReadElementContentAsInt("SessionConnectTimeout", XmlNs);
            SessionTimeout = reader.ReadElementContentAsInt("SessionTimeout", XmlNs);
            // The double goes through a setter that refuses negatives, NaN and infinities, so such
            // values in the XML throw here.
            ShortestAllowedRevisedSessionTimeout = reader.ReadElementContentAsDouble("ShortestAllowedRevisedSessionTimeout", XmlNs);
            UpdateEndpointBeforeConnect = reader.ReadElementContentAsBoolean("UpdateEndpointBeforeConnect", XmlNs);
            // The identity is read before the token policy, the order WriteXmlElement uses.
            UserIdentity = reader.DeserializeNotNull<UserIdentity>("UserIdentity", XmlNs);
            // The element is named TokenSelectionPolicy, not after the property
            // UserTokenSelectionPolicy; this name and position must stay identical to
            // WriteXmlElement's final call.
            UserTokenSelectionPolicy = reader.DeserializeNotNull<TokenSelectionPolicy>("TokenSelectionPolicy", XmlNs);
        }

        /// <summary>
        /// Writes the content of the element to the XML content using the specified XML writer.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected virtual void WriteXmlElement([NotNull] XmlWriter writer)
        {
            // Writes the elements in the single order ReadXmlElement accepts, so any new member
            // needs a matching call at the same position there.
            Contract.Requires<ArgumentNullException>(writer != null, "writer");

            // Scalar members are written as text elements named after their properties, all in
            // XmlNs.
            writer.WriteElementStringAsInt("AcknowledgedMessagesLimit", XmlNs, AcknowledgedMessagesLimit);
            writer.WriteElementStringAsBoolean("AllowEndpointDomainPrompt", XmlNs, AllowEndpointDomainPrompt);
            // Reference-typed members are serialized into their own named elements. Their setters
            // keep them non-null, so a value is always present to write.
            writer.Serialize("CertificateAcceptancePolicy", XmlNs, CertificateAcceptancePolicy);
            writer.WriteElementStringAsBoolean("CheckAvailableSequenceNumbers", XmlNs, CheckAvailableSequenceNumbers);
            writer.WriteElementStringAsBoolean("CheckBrowseResults", XmlNs, CheckBrowseResults);
            writer.WriteElementStringAsBoolean("CheckEndpointDomain", XmlNs, CheckEndpointDomain);
            writer.WriteElementStringAsBoolean("CheckNotificationMessage", XmlNs, CheckNotificationMessage);
            writer.WriteElementStringAsBoolean("CheckSessionId", XmlNs, CheckSessionId);
            writer.WriteElementStringAsInt("CloseTimeout", XmlNs, CloseTimeout);
            writer.WriteElementStringAsEnum("DiagnosticsMasks", XmlNs, DiagnosticsMasks);
            writer.Serialize("EndpointDescriptionChecks", XmlNs, EndpointDescriptionChecks);
            writer.Serialize("EndpointSelectionPolicy", XmlNs, EndpointSelectionPolicy);
            writer.WriteElementStringAsInt("EndpointSelectionTimeout", XmlNs, EndpointSelectionTimeout);
            writer.WriteElementStringAsInt("KeepAliveInterval", XmlNs, KeepAliveInterval);
            writer.WriteElementStringAsInt("KeepAliveIntervalDebug", XmlNs, KeepAliveIntervalDebug);
            // LocaleId is never null here; the default empty string produces an element with no
            // content, which reads back as the empty string.
            writer.WriteElementString("LocaleId", XmlNs, LocaleId);
            writer.WriteElementStringAsBoolean("RequireMatchingServerSoftwareCertificates", XmlNs, RequireMatchingServerSoftwareCertificates);
            writer.WriteElementStringAsBoolean("RequireNonEmptyServerSignature", XmlNs, RequireNonEmptyServerSignature);
            writer.WriteElementStringAsBoolean("RequireServerEndpointsMatchDiscovery", XmlNs, RequireServerEndpointsMatchDiscovery);
            writer.WriteElementStringAsBoolean("RequireTimestampsAsRequested", XmlNs, RequireTimestampsAsRequested);
            writer.WriteElementStringAsBoolean("RequireUniqueAuthenticationToken", XmlNs, RequireUniqueAuthenticationToken);
            writer.WriteElementStringAsBoolean("RequireUniqueServerNonce", XmlNs, RequireUniqueServerNonce);
            writer.WriteElementStringAsBoolean("RequireValidAuthenticationToken", XmlNs, RequireValidAuthenticationToken);
            writer.WriteElementStringAsBoolean("RequireValidServerNonce", XmlNs, RequireValidServerNonce);
            writer.WriteElementStringAsInt("RetrialDelay", XmlNs, RetrialDelay);
            writer.WriteElementStringAsBoolean("SanitizeReferenceDescriptions", XmlNs, SanitizeReferenceDescriptions);
            writer.WriteElementStringAsBoolean("SelectBestEndpoint", XmlNs, SelectBestEndpoint);
            writer.WriteElementStringAsInt("SessionConnectTimeout", XmlNs, SessionConnectTimeout);
            writer.WriteElementStringAsInt("SessionTimeout", XmlNs, SessionTimeout);
            // The double is written with the matching helper so that ReadElementContentAsDouble
            // can parse it back.
            writer.WriteElementStringAsDouble("ShortestAllowedRevisedSessionTimeout", XmlNs, ShortestAllowedRevisedSessionTimeout);
            writer.WriteElementStringAsBoolean("UpdateEndpointBeforeConnect", XmlNs, UpdateEndpointBeforeConnect);
            writer.Serialize("UserIdentity", XmlNs, UserIdentity);
            // The token policy is written last under the name TokenSelectionPolicy, and
            // ReadXmlElement reads it last under the same name.
            writer.Serialize("TokenSelectionPolicy", XmlNs, UserTokenSelectionPolicy);
        }

        #endregion

        #region ShouldSerialize and Reset methods for DefaultValue properties

        /// <summary>
        /// Only for DefaultValue properties
        /// </summary>
        protected void ResetCertificateAcceptancePolicy()
        {
            // Under the ComponentModel naming convention, designers call ResetX and
            // ShouldSerializeX for a property X that lacks a DefaultValue attribute. This one
            // restores the policy from its Default accessor.
            CertificateAcceptancePolicy = DefaultCertificateAcceptancePolicy;
        }

        /// <summary>
        /// Only for DefaultValue properties
        /// </summary>
        protected bool ShouldSerializeCertificateAcceptancePolicy()
        {
            // The result depends on how UACertificateAcceptancePolicy defines !=. When this
            // returns false, a designer treats the current value as the default and does not
            // persist it.
            return CertificateAcceptancePolicy != DefaultCertificateAcceptancePolicy;
        }

        /// <summary>
        /// Only for DefaultValue properties
        /// </summary>
        protected void ResetEndpointDescriptionChecks()
        {
            // Restores the endpoint checks to the object returned by
            // UAEndpointDescriptionChecks.Default.
            EndpointDescriptionChecks = DefaultEndpointDescriptionChecks;
        }

        /// <summary>
        /// Only for DefaultValue properties
        /// </summary>
        protected bool ShouldSerializeEndpointDescriptionChecks()
        {
            // Uses the != operator of UAEndpointDescriptionChecks against its Default object to
            // decide whether the current value needs persisting.
            return EndpointDescriptionChecks != DefaultEndpointDescriptionChecks;
        }

        /// <summary>
        /// Only for DefaultValue properties
        /// </summary>
        protected void ResetEndpointSelectionPolicy()
        {
            // Restores the selection policy from UAEndpointSelectionPolicy.Default through the
            // validating setter.
            EndpointSelectionPolicy = DefaultEndpointSelectionPolicy;
        }

        /// <summary>
        /// Only for DefaultValue properties
        /// </summary>
        protected bool ShouldSerializeEndpointSelectionPolicy()
        {
            // Compares with UAEndpointSelectionPolicy's != operator; the outcome for two
            // separately built but equal policies depends on that operator.
            return EndpointSelectionPolicy != DefaultEndpointSelectionPolicy;
        }

        /// <summary>
        /// Only for DefaultValue properties
        /// </summary>
        protected void ResetUserIdentity()
        {
            // Puts back the object returned by UserIdentity.Default.
            UserIdentity = DefaultUserIdentity;
        }

        /// <summary>
        /// Only for DefaultValue properties
        /// </summary>
        protected bool ShouldSerializeUserIdentity()
        {
            // Tells a designer to persist the identity only when UserIdentity's != operator
            // reports a difference from the default.
            return UserIdentity != DefaultUserIdentity;
        }

        /// <summary>
        /// Only for DefaultValue properties
        /// </summary>
        protected void ResetTokenSelectionPolicy()
        {
            // This pair acts on UserTokenSelectionPolicy, named after the XML element
            // TokenSelectionPolicy rather than after the property.
            UserTokenSelectionPolicy = DefaultTokenSelectionPolicy;
        }

        /// <summary>
        /// Only for DefaultValue properties
        /// </summary>
        protected bool ShouldSerializeTokenSelectionPolicy()
        {
            // Compares the internal token policy with TokenSelectionPolicy.Default using that
            // type's != operator.
            return UserTokenSelectionPolicy != DefaultTokenSelectionPolicy;
        }

        #endregion

        #region private

        // Explicit COM interface member. object.GetType is not virtual, so base.GetType() returns
        // the instance's runtime type, such as a subclass, rather than UAClientSessionParameters.
        Type _UAClientSessionParameters.GetType()
        {
            return base.GetType();
        }

        #endregion
    }

    #endregion // Class UAClientSessionParameters
}
