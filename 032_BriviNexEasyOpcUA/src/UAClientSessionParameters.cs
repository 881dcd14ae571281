/*
 * Holds the settings a client uses to create and run an OPC UA session: timeouts, keep-alive
 * intervals, server-response checks, and endpoint, certificate, token and identity policies. Each
 * property's starting value comes from a constant or a private static default getter. Those
 * defaults are applied by Reset, which the parameterless constructor calls. Value equality
 * (Equals, MembersEqual, GetHashCode and the == and != operators) compares the settings member by
 * member rather than by reference. ComponentModel attributes and the ResetX/ShouldSerializeX
 * method pairs let a designer property grid edit the object and serialize only the values that
 * differ from their defaults.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Drawing.Design;
using System.Globalization;
using System.ComponentModel;
using System.Threading;

using JetBrains.Annotations;

using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Testing;

using BriviNex.BaseLib.Contracts;


namespace BriviNex.EasyOpc.UA
{

/// <summary>
/// Parameters for creating a client session.
/// </summary>
[Serializable]
[Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[TypeConverter(typeof(ExpandableObjectConverter))]
[Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Designable]
[Instances(typeof(UAClientSessionParameters))]
[Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
public class UAClientSessionParameters
{

#region Allow Defaults

/// <summary>
/// Default for AllowEndpointDomainPrompt; Reset applies it, and the DefaultValue attribute on the
/// property refers to the same constant, so the designer and Reset agree on what counts as
/// unchanged.
/// </summary>
public const bool DefaultAllowEndpointDomainPrompt = true;

#endregion

#region Other Defaults

/// <summary>
/// The Check* flags default to false, so a freshly reset object performs none of these optional
/// checks until a caller turns them on.
/// </summary>
public const bool DefaultCheckAvailableSequenceNumbers = false;
public const bool DefaultCheckBrowseResults = false;
public const bool DefaultCheckEndpointDomain = false;
public const bool DefaultCheckNotificationMessage = false;
public const bool DefaultCheckSessionId = false;

/// <summary>
/// 10000 ms is 10 seconds; the object invariant requires CloseTimeout to stay greater than zero.
/// </summary>
public const int DefaultCloseTimeout = 10000;

/// <summary>
/// With no diagnostics mask bits set, the server is asked for none of the vendor-specific
/// diagnostics.
/// </summary>
public const UADiagnosticsMasks DefaultDiagnosticsMasks = UADiagnosticsMasks.None;

/// <summary>
/// 15000 ms gives endpoint selection 15 seconds; the invariant requires a positive value.
/// </summary>
public const int DefaultEndpointSelectionTimeout = 15000;
/// <summary>
/// 5000 ms means a keep-alive ping every 5 seconds; the invariant requires a positive value.
/// </summary>
public const int DefaultKeepAliveInterval = 5000;

/// <summary>
/// 24 * 3600 * 1000 = 86,400,000 ms, one day, which fits in an int (maximum 2,147,483,647) and
/// satisfies the invariant that KeepAliveIntervalDebug is positive.
/// </summary>
public const int DefaultKeepAliveIntervalDebug = 24 * 3600 * 1000;
/// <summary>
/// The default locale id is non-null, which satisfies the LocaleId invariant and lets MembersEqual
/// and GetHashCode call methods on it.
/// </summary>
public const string DefaultLocaleId = "";
/// <summary>
/// The Require* flags all default to false, so none of these stricter server-response requirements
/// is enforced after Reset.
/// </summary>
public const bool DefaultRequireMatchingServerSoftwareCertificates = false;

[SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "NonEmpty")]
public const bool DefaultRequireNonEmptyServerSignature = false;
public const bool DefaultRequireServerEndpointsMatchDiscovery = false;
public const bool DefaultRequireTimestampsAsRequested = false;
public const bool DefaultRequireUniqueAuthenticationToken = false;
public const bool DefaultRequireUniqueServerNonce = false;
public const bool DefaultRequireValidAuthenticationToken = false;
public const bool DefaultRequireValidServerNonce = false;

/// <summary>
/// 10000 ms waits 10 seconds before a reconnect attempt; unlike the timeouts, RetrialDelay has no
/// positivity invariant.
/// </summary>
public const int DefaultRetrialDelay = 10000;
public const bool DefaultSanitizeReferenceDescriptions = false;
/// <summary>
/// SelectBestEndpoint is one of only two boolean defaults that start as true, the other being
/// AllowEndpointDomainPrompt.
/// </summary>
public const bool DefaultSelectBestEndpoint = true;
/// <summary>
/// 60000 ms is one minute; the invariant also accepts Timeout.Infinite (-1) here, which it does not
/// accept for the other timeouts.
/// </summary>
public const int DefaultSessionConnectTimeout = 60000;
public const int DefaultSessionTimeout = 60000;
/// <summary>
/// A double, unlike the int timeouts; zero is the default, and no invariant constrains this value.
/// </summary>
public const double DefaultShortestAllowedRevisedSessionTimeout = 0;
public const bool DefaultUpdateEndpointBeforeConnect = false;

#endregion

/// <summary>
/// Constructor.
/// </summary>
[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
public UAClientSessionParameters()
{
    // Reset is virtual, so if a derived class overrides it, this call runs the override before the
    // derived constructor body has executed.
    Reset();
}

/// <summary>
/// Copy constructor.
/// </summary>
/// <param name="clientSessionParameters">The <see cref="UAClientSessionParameters"/> object to copy.</param>
/// <exception cref="System.ArgumentNullException"><paramref name="clientSessionParameters"/> is a null reference.</exception>
[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
public UAClientSessionParameters([NotNull] UAClientSessionParameters clientSessionParameters)
{
    // These checks run before anything else in the constructor, so a null source fails here rather
    // than when its members are first read.
    ContractUtils.RequiresNotNull(clientSessionParameters, "clientSessionParameters");
    // Contract.Requires<ArgumentException> raises ArgumentException when the condition fails; both
    // policies must be present on the source object.
    Contract.Requires<ArgumentException>(clientSessionParameters.CertificateAcceptancePolicy != null);
    Contract.Requires<ArgumentException>(clientSessionParameters.EndpointSelectionPolicy != null,
        "The EndpointSelectionPolicy must be specified in the UAClientSessionParameters.");


}

/// <summary>
/// The private static default getters supply the starting values for the reference-typed
/// properties. Reset, the ResetX methods and the ShouldSerializeX comparisons all read them, so
/// changing one changes both the initial state and what the designer treats as non-default.
/// </summary>
[NotNull]
private static UACertificateAcceptancePolicy DefaultCertificateAcceptancePolicy
{
    get
    {
        // Declares a postcondition that the getter's result is not null.
        ContractUtils.EnsuresNotNullResult<UACertificateAcceptancePolicy>();
        return default(UACertificateAcceptancePolicy);
    }
}

/// <summary>
/// Default for EndpointDescriptionChecks, shared by Reset, ResetEndpointDescriptionChecks and
/// ShouldSerializeEndpointDescriptionChecks.
/// </summary>
[NotNull]
private static UAEndpointDescriptionChecks DefaultEndpointDescriptionChecks
{
    get
    {
        ContractUtils.EnsuresNotNullResult<UAEndpointDescriptionChecks>();
        return default(UAEndpointDescriptionChecks);
    }
}

/// <summary>
/// Default for EndpointSelectionPolicy, shared by Reset, ResetEndpointSelectionPolicy and
/// ShouldSerializeEndpointSelectionPolicy.
/// </summary>
[NotNull]
private static UAEndpointSelectionPolicy DefaultEndpointSelectionPolicy
{
    get
    {
        ContractUtils.EnsuresNotNullResult<UAEndpointSelectionPolicy>();
        return default(UAEndpointSelectionPolicy);
    }
}

/// <summary>
/// Default for the internal TokenSelectionPolicy, shared by Reset, ResetTokenSelectionPolicy and
/// ShouldSerializeTokenSelectionPolicy.
/// </summary>
[NotNull]
private static UATokenSelectionPolicy DefaultTokenSelectionPolicy
{
    get
    {
        ContractUtils.EnsuresNotNullResult<UATokenSelectionPolicy>();
        return default(UATokenSelectionPolicy);
    }
}

/// <summary>
/// Default for UserIdentity, shared by Reset, ResetUserIdentity and ShouldSerializeUserIdentity.
/// </summary>
[NotNull]
private static UAUserIdentity DefaultUserIdentity
{
    get
    {
        ContractUtils.EnsuresNotNullResult<UAUserIdentity>();
        return default(UAUserIdentity);
    }
}

#region Allow Properties

/// <summary>
/// RefreshProperties.All makes a property grid re-query every property after this one changes, so
/// any displayed values that depend on it update.
/// </summary>
[Description("Determines whether the component can interact with the user" +
    " when checking the host name in the endpoint URL with the domain names in the server certificate.")]
[DefaultValue(DefaultAllowEndpointDomainPrompt)]
[RefreshProperties(RefreshProperties.All)]
public bool AllowEndpointDomainPrompt { get; set; }

#endregion

#region Other Properties
/// <summary>
/// Null is marked as an invalid value, matching the object invariant; Content visibility makes
/// designer serialization write the policy's own members instead of a reference to it.
/// </summary>
[InvalidValue(null, "System.Diagnostics.Contracts.__ContractsRuntime+ContractException")]
[Description("Determines which server certificates are accepted.")]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
[NotNull]
public UACertificateAcceptancePolicy CertificateAcceptancePolicy { get; set; }

/// <summary>
/// Plain boolean switches like this one have no invariant; any value is valid, and only the
/// DefaultValue attribute ties it to its constant.
/// </summary>
[DefaultValue(DefaultCheckAvailableSequenceNumbers)]
[Description("Check the available sequence numbers in the Publish or Republish response.")]
public bool CheckAvailableSequenceNumbers { get; set; }

[DefaultValue(DefaultCheckBrowseResults)]
[Description("Check that browse results.")]
public bool CheckBrowseResults { get; set; }

[DefaultValue(DefaultCheckEndpointDomain)]
[Description("Check that the host name in the endpoint URL matches with the domain names in the server certificate.")]
public bool CheckEndpointDomain { get; set; }

[DefaultValue(DefaultCheckNotificationMessage)]
[Description("Check the notification message in Publish or Republish responses.")]
public bool CheckNotificationMessage { get; set; }

[DefaultValue(DefaultCheckSessionId)]
[Description("Check the session ID.")]
public bool CheckSessionId { get; set; }

/// <summary>
/// The NonZeroMillisecondsInt32Editor matches the invariant that CloseTimeout is greater than zero.
/// </summary>
[DefaultValue(DefaultCloseTimeout)]
[Description("A timeout for closing the session (in milliseconds).")]
[Editor("BriviNex.BaseLib.Design.NonZeroMillisecondsInt32Editor, BriviNex.BaseLibDesign, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
public int CloseTimeout { get; set; }

/// <summary>
/// DiagnosticsMasks is edited as a set of flags, so several mask values can be combined in one
/// setting.
/// </summary>
[DefaultValue(DefaultDiagnosticsMasks)]
[Description("The types of vendor-specific diagnostics to be returned by the server in the responses.")]
[Editor("BriviNex.BaseLib.Design.FlagsEnumEditor, BriviNex.BaseLibDesign, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
public UADiagnosticsMasks DiagnosticsMasks { get; set; }

/// <summary>
/// Null is invalid here as well; the invariant requires a value because MembersEqual and
/// GetHashCode call methods on it without a null test.
/// </summary>
[InvalidValue(null, "System.Diagnostics.Contracts.__ContractsRuntime+ContractException")]
[RefreshProperties(RefreshProperties.All)]
[Description("Configures checks on an endpoint description.")]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
[NotNull]
public UAEndpointDescriptionChecks EndpointDescriptionChecks { get; set; }

/// <summary>
/// Non-null by invariant; MembersEqual and GetHashCode dereference it, and ToString prints it as
/// the third part of its text.
/// </summary>
[InvalidValue(null, "System.Diagnostics.Contracts.__ContractsRuntime+ContractException")]
[Description("Determines how the UA client chooses the endpoint from the endpoints provided by the UA server.")]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
[RefreshProperties(RefreshProperties.All)]
[NotNull]
public UAEndpointSelectionPolicy EndpointSelectionPolicy { get; set; }

/// <summary>
/// Edited as non-zero milliseconds, consistent with the invariant that EndpointSelectionTimeout is
/// positive.
/// </summary>
[DefaultValue(DefaultEndpointSelectionTimeout)]
[Description("A timeout for endpoint selection (in milliseconds).")]
[Editor("BriviNex.BaseLib.Design.NonZeroMillisecondsInt32Editor, BriviNex.BaseLibDesign, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
public int EndpointSelectionTimeout { get; set; }

/// <summary>
/// Must stay positive by invariant; GetHashCode mixes the raw int directly instead of calling
/// GetHashCode on it.
/// </summary>
[DefaultValue(DefaultKeepAliveInterval)]
[Description("How frequently the server is pinged to see if communication is still working (in milliseconds).")]
[Editor("BriviNex.BaseLib.Design.NonZeroMillisecondsInt32Editor, BriviNex.BaseLibDesign, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
public int KeepAliveInterval { get; set; }

/// <summary>
/// Kept separate from KeepAliveInterval, with its own default of one day; the invariant requires it
/// to be positive.
/// </summary>
[DefaultValue(DefaultKeepAliveIntervalDebug)]
[Description("Keep alive interval used when a debugger is attached (in milliseconds).")]
[Editor("BriviNex.BaseLib.Design.NonZeroMillisecondsInt32Editor, BriviNex.BaseLibDesign, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
public int KeepAliveIntervalDebug { get; set; }

/// <summary>
/// Null is invalid because MembersEqual calls LocaleId.Equals and GetHashCode calls
/// LocaleId.GetHashCode.
/// </summary>
[DefaultValue(DefaultLocaleId)]
[Description("Locale id to be used by the server for localized strings.")]
[InvalidValue(null, "System.Diagnostics.Contracts.__ContractsRuntime+ContractException")]
[NotNull]
public string LocaleId { get; set; }

/// <summary>
/// Another off-by-default requirement; it takes part in equality and hashing like every other flag.
/// </summary>
[DefaultValue(DefaultRequireMatchingServerSoftwareCertificates)]
[Description("Enforces that the server must provide software certificates matching the product URIs.")]
public bool RequireMatchingServerSoftwareCertificates { get; set; }

[DefaultValue(DefaultRequireNonEmptyServerSignature)]
[Description("Enforce that the server returns a non-empty signature.")]
[SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "NonEmpty")]
public bool RequireNonEmptyServerSignature { get; set; }

[DefaultValue(DefaultRequireServerEndpointsMatchDiscovery)]
[Description("Enforce that the endpoints returned by the server when creating a session" +
    " match those returned from the discovery endpoint.")]
public bool RequireServerEndpointsMatchDiscovery { get; set; }

[DefaultValue(DefaultRequireTimestampsAsRequested)]
[Description("Enforce that the server provides the source and/or server timestamps as requested.")]
public bool RequireTimestampsAsRequested { get; set; }

[DefaultValue(DefaultRequireUniqueAuthenticationToken)]
[Description("Enforce that the server provides a unique authentication token.")]
public bool RequireUniqueAuthenticationToken { get; set; }

[DefaultValue(DefaultRequireUniqueServerNonce)]
[Description("Enforce that the server provides a unique server nonce.")]
public bool RequireUniqueServerNonce { get; set; }

[DefaultValue(DefaultRequireValidAuthenticationToken)]
[Description("Enforce that the server provides a valid authentication token.")]
public bool RequireValidAuthenticationToken { get; set; }

[DefaultValue(DefaultRequireValidServerNonce)]
[Description("Enforce that the server provides a valid server nonce.")]
public bool RequireValidServerNonce { get; set; }

/// <summary>
/// Uses MillisecondsInt32Editor rather than the NonZero variant, and no invariant bounds
/// RetrialDelay, so zero passes both the editor and the contracts. ToString includes this value.
/// </summary>
[DefaultValue(DefaultRetrialDelay)]
[Description("A delay before the component will try to reconnect the session (in milliseconds).")]
[Editor("BriviNex.BaseLib.Design.MillisecondsInt32Editor, BriviNex.BaseLibDesign, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
[RefreshProperties(RefreshProperties.All)]
public int RetrialDelay { get; set; }

[DefaultValue(DefaultSanitizeReferenceDescriptions)]
[Description("Sanitize the reference descriptions (from browsing).")]
public bool SanitizeReferenceDescriptions { get; set; }

/// <summary>
/// One of the two boolean settings that default to true.
/// </summary>
[DefaultValue(DefaultSelectBestEndpoint)]
[Description("Determines whether the component will automatically attempt to select the best endpoint.")]
public bool SelectBestEndpoint { get; set; }

/// <summary>
/// The only timeout that may also be Timeout.Infinite (-1) under the invariant; other negative
/// values and zero break it.
/// </summary>
[DefaultValue(DefaultSessionConnectTimeout)]
[Description("A session connect timeout (in milliseconds).")]
[Editor("BriviNex.BaseLib.Design.NonZeroMillisecondsInt32Editor, BriviNex.BaseLibDesign, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
public int SessionConnectTimeout { get; set; }

/// <summary>
/// Must be positive by invariant, and it is edited with the non-zero milliseconds editor.
/// </summary>
[DefaultValue(DefaultSessionTimeout)]
[Description("A session timeout (in milliseconds).")]
[Editor("BriviNex.BaseLib.Design.NonZeroMillisecondsInt32Editor, BriviNex.BaseLibDesign, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
public int SessionTimeout { get; set; }

/// <summary>
/// A double in milliseconds with a default of 0; it is compared with double.Equals in MembersEqual.
/// </summary>
[DefaultValue(DefaultShortestAllowedRevisedSessionTimeout)]
[Description("Shortest allowed revised session timeout (in milliseconds).")]
[Editor("BriviNex.BaseLib.Design.MillisecondsDoubleEditor, BriviNex.BaseLibDesign, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
[RefreshProperties(RefreshProperties.All)]
public double ShortestAllowedRevisedSessionTimeout { get; set; }

[DefaultValue(DefaultUpdateEndpointBeforeConnect)]
[Description("Whether to update the endpoint description with information from the server's discovery endpoint.")]
public bool UpdateEndpointBeforeConnect { get; set; }

/// <summary>
/// Non-null by invariant; ToString prints it, and it takes part in equality, hashing and designer
/// content serialization.
/// </summary>
[Description("Specifies user's identity, using one or more user tokens.")]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
[InvalidValue(null, "System.Diagnostics.Contracts.__ContractsRuntime+ContractException")]
[NotNull]
[RefreshProperties(RefreshProperties.All)]
public UAUserIdentity UserIdentity { get; set; }

#endregion

/// <summary>
/// Equality is by value: the same reference gives true, null gives false, and otherwise the members
/// are compared through MembersEqual.
/// </summary>
public override bool Equals([CanBeNull] object obj)
{
    if (ReferenceEquals(null, obj))
        return false;
    if (ReferenceEquals(this, obj))
        return true;
    // The runtime types must match exactly, so an instance of a derived class never equals a
    // base-class instance even when all shared members agree.
    if (obj.GetType() != GetType())
        return false;
    // The cast cannot fail, because the type check above has already confirmed the runtime type.
    return MembersEqual((UAClientSessionParameters) obj);
}

/// <summary>
/// Builds the hash by repeatedly multiplying by 397 and XOR-ing in the next member. For example,
/// starting from 0 with AllowEndpointDomainPrompt true (hash 1) gives 1; then 1 * 397 ^ 10000 for
/// the default CloseTimeout gives 9885.
/// </summary>
public override int GetHashCode()
{
    // Unchecked makes the repeated multiplication wrap around on overflow instead of throwing.
    unchecked
    {
        var result = 0;
        result = (result * 397) ^ AllowEndpointDomainPrompt.GetHashCode();
        // An int is its own hash code, so int members are XOR-ed in as they are.
        result = (result * 397) ^ CloseTimeout;
        result = (result * 397) ^ CheckAvailableSequenceNumbers.GetHashCode();
        result = (result * 397) ^ CheckBrowseResults.GetHashCode();
        result = (result * 397) ^ CheckEndpointDomain.GetHashCode();
        result = (result * 397) ^ CheckNotificationMessage.GetHashCode();
        result = (result * 397) ^ CheckSessionId.GetHashCode();
        result = (result * 397) ^ CloseTimeout.GetHashCode();
        result = (result * 397) ^ DiagnosticsMasks.GetHashCode();
        // The reference-typed members are dereferenced without null tests; the object invariants
        // requiring them to be non-null are what keep this from throwing.
        result = (result * 397) ^ EndpointDescriptionChecks.GetHashCode();
        result = (result * 397) ^ EndpointSelectionPolicy.GetHashCode();
        result = (result * 397) ^ EndpointSelectionTimeout.GetHashCode();
        result = (result * 397) ^ KeepAliveInterval;
        result = (result * 397) ^ KeepAliveIntervalDebug;
        result = (result * 397) ^ LocaleId.GetHashCode();
        result = (result * 397) ^ RequireMatchingServerSoftwareCertificates.GetHashCode();
        result = (result * 397) ^ RequireNonEmptyServerSignature.GetHashCode();
        result = (result * 397) ^ RequireServerEndpointsMatchDiscovery.GetHashCode();
        result = (result * 397) ^ RequireTimestampsAsRequested.GetHashCode();
        result = (result * 397) ^ RequireUniqueAuthenticationToken.GetHashCode();
        result = (result * 397) ^ RequireUniqueServerNonce.GetHashCode();
        result = (result * 397) ^ RequireValidAuthenticationToken.GetHashCode();
        result = (result * 397) ^ RequireValidServerNonce.GetHashCode();
        result = (result * 397) ^ RetrialDelay;
        result = (result * 397) ^ SanitizeReferenceDescriptions.GetHashCode();
        result = (result * 397) ^ SelectBestEndpoint.GetHashCode();
        result = (result * 397) ^ SessionConnectTimeout;
        result = (result * 397) ^ SessionTimeout;
        result = (result * 397) ^ ShortestAllowedRevisedSessionTimeout.GetHashCode();
        result = (result * 397) ^ TokenSelectionPolicy.GetHashCode();
        result = (result * 397) ^ UpdateEndpointBeforeConnect.GetHashCode();
        result = (result * 397) ^ UserIdentity.GetHashCode();
        // Every member read here is also compared in MembersEqual, so objects that are equal
        // always produce the same hash.
        return result;
    }
}

/// <summary>
/// Resets all properties of this object to their default (initial) value.
/// </summary>
public virtual void Reset()
{

#region Allow

    // Assignments go through the public setters, so any setter logic runs for each default.
    AllowEndpointDomainPrompt = DefaultAllowEndpointDomainPrompt;

#endregion

#region Other

    // The reference-typed defaults come from the private static getters; the value-typed ones come
    // from the public constants.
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
    SessionConnectTimeout = DefaultSessionConnectTimeout;
    SessionTimeout = DefaultSessionTimeout;
    ShortestAllowedRevisedSessionTimeout = DefaultShortestAllowedRevisedSessionTimeout;
    // The internal TokenSelectionPolicy is reset along with the public properties, so the
    // parameterless constructor initializes it too.
    TokenSelectionPolicy = DefaultTokenSelectionPolicy;
    UpdateEndpointBeforeConnect = DefaultUpdateEndpointBeforeConnect;
    UserIdentity = DefaultUserIdentity;

#endregion


}

/// <summary>
/// The doubled braces in the format string produce literal braces, giving text like
/// {RetrialDelay=10000, UserIdentity=..., ...}. Only RetrialDelay, UserIdentity and
/// EndpointSelectionPolicy appear, and numbers are formatted with the current culture.
/// </summary>
[NotNull]
public override string ToString()
{
    return string.Format(CultureInfo.CurrentCulture,
        "{{RetrialDelay={0}, UserIdentity={1}, {2}}}",
        RetrialDelay, UserIdentity, EndpointSelectionPolicy);
}

/// <summary>
/// Protected so that a derived class can reuse it in its own equality logic; the &amp;&amp; chain
/// stops at the first member that differs.
/// </summary>
[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
protected bool MembersEqual([NotNull] UAClientSessionParameters other)
{
    // Equals never passes null here, because it returns false for a null argument before calling
    // this method.
    ContractUtils.RequiresNotNull(other, "other");
        return
            AllowEndpointDomainPrompt.Equals(other.AllowEndpointDomainPrompt) &&
            CheckAvailableSequenceNumbers.Equals(other.CheckAvailableSequenceNumbers) &&
            CheckBrowseResults.Equals(other.CheckBrowseResults) &&
            CheckEndpointDomain.Equals(other.CheckEndpointDomain) &&
            CheckNotificationMessage.Equals(other.CheckNotificationMessage) &&
            CheckSessionId.Equals(other.CheckSessionId) &&
            (CloseTimeout == other.CloseTimeout) &&
            CertificateAcceptancePolicy.Equals(other.CertificateAcceptancePolicy) &&
            DiagnosticsMasks.Equals(other.DiagnosticsMasks) &&
            EndpointDescriptionChecks.Equals(other.EndpointDescriptionChecks) &&
            EndpointSelectionPolicy.Equals(other.EndpointSelectionPolicy) &&
            (EndpointSelectionTimeout == other.EndpointSelectionTimeout) &&
            (KeepAliveInterval == other.KeepAliveInterval) &&
            (KeepAliveIntervalDebug == other.KeepAliveIntervalDebug) &&
            LocaleId.Equals(other.LocaleId) &&
            RequireMatchingServerSoftwareCertificates.Equals(other.RequireMatchingServerSoftwareCertificates) &&
            RequireNonEmptyServerSignature.Equals(other.RequireNonEmptyServerSignature) &&
            RequireServerEndpointsMatchDiscovery.Equals(other.RequireServerEndpointsMatchDiscovery) &&
            RequireTimestampsAsRequested.Equals(other.RequireTimestampsAsRequested) &&
            RequireUniqueAuthenticationToken.Equals(other.RequireUniqueAuthenticationToken) &&
            RequireUniqueServerNonce.Equals(other.RequireUniqueServerNonce) &&
            RequireValidAuthenticationToken.Equals(other.RequireValidAuthenticationToken) &&
            RequireValidServerNonce.Equals(other.RequireValidServerNonce) &&
            (RetrialDelay == other.RetrialDelay) &&
            SanitizeReferenceDescriptions.Equals(other.SanitizeReferenceDescriptions) &&
            SelectBestEndpoint.Equals(other.SelectBestEndpoint) &&
            (SessionConnectTimeout == other.SessionConnectTimeout) &&
            (SessionTimeout == other.SessionTimeout) &&
            ShortestAllowedRevisedSessionTimeout.Equals(other.ShortestAllowedRevisedSessionTimeout) &&
            TokenSelectionPolicy.Equals(other.TokenSelectionPolicy) &&
            UpdateEndpointBeforeConnect.Equals(other.UpdateEndpointBeforeConnect) &&
            UserIdentity.Equals(other.UserIdentity)
            ;
}

/// <summary>
/// The ComponentModel designer finds ResetX and ShouldSerializeX by name for property X. Reset
/// restores the default, and ShouldSerialize reports whether the value differs from it, so only
/// changed values are written.
/// </summary>
protected void ResetCertificateAcceptancePolicy()
{
    CertificateAcceptancePolicy = DefaultCertificateAcceptancePolicy;
}

/// <summary>
/// Compares with != against a freshly read default; when they are equal, the designer treats the
/// property as unchanged and skips serializing it.
/// </summary>
protected bool ShouldSerializeCertificateAcceptancePolicy()
{
    return CertificateAcceptancePolicy != DefaultCertificateAcceptancePolicy;
}

protected void ResetEndpointDescriptionChecks()
{
    EndpointDescriptionChecks = DefaultEndpointDescriptionChecks;
}

protected bool ShouldSerializeEndpointDescriptionChecks()
{
    return EndpointDescriptionChecks != DefaultEndpointDescriptionChecks;
}

protected void ResetEndpointSelectionPolicy()
{
    EndpointSelectionPolicy = DefaultEndpointSelectionPolicy;
}

protected bool ShouldSerializeEndpointSelectionPolicy()
{
    return EndpointSelectionPolicy != DefaultEndpointSelectionPolicy;
}

/// <summary>
/// Restores UserIdentity to the same default that Reset assigns.
/// </summary>
protected void ResetUserIdentity()
{
    UserIdentity = DefaultUserIdentity;
}

protected bool ShouldSerializeUserIdentity()
{
    return UserIdentity != DefaultUserIdentity;
}

/// <summary>
/// Pairs with ShouldSerializeTokenSelectionPolicy in the same reset and should-serialize pattern as
/// the public policy properties.
/// </summary>
protected void ResetTokenSelectionPolicy()
{
    TokenSelectionPolicy = DefaultTokenSelectionPolicy;
}

protected bool ShouldSerializeTokenSelectionPolicy()
{
    return TokenSelectionPolicy != DefaultTokenSelectionPolicy;
}

/// <summary>
/// Internal, with no designer attributes, yet it is included in Reset, MembersEqual, GetHashCode
/// and the invariants; ToString does not show it.
/// </summary>
[NotNull]
internal UATokenSelectionPolicy TokenSelectionPolicy { get; set; }

/// <summary>
/// The static object.Equals returns true when both operands are null or the same reference, returns
/// false when only one is null, and otherwise calls the virtual Equals above.
/// </summary>
public static bool operator ==([CanBeNull] UAClientSessionParameters left, [CanBeNull] UAClientSessionParameters right)
{
    return Equals(left, right);
}

/// <summary>
/// Always the exact negation of ==, so the two operators cannot disagree.
/// </summary>
public static bool operator !=([CanBeNull] UAClientSessionParameters left, [CanBeNull] UAClientSessionParameters right)
{
    return !Equals(left, right);
}

/// <summary>
/// Code Contracts checks these invariants on exit from public members; no method is called here by
/// name, and the attributes mark it as used anyway.
/// </summary>
[ContractInvariantMethod]
[UsedImplicitly]
private void ObjectInvariant()
{
    Contract.Invariant(CertificateAcceptancePolicy != null);
    Contract.Invariant(CloseTimeout > 0);
    Contract.Invariant(EndpointDescriptionChecks != null);
    Contract.Invariant(EndpointSelectionPolicy != null);
    Contract.Invariant(EndpointSelectionTimeout > 0);
    Contract.Invariant(KeepAliveInterval > 0);
    Contract.Invariant(KeepAliveIntervalDebug > 0);
    Contract.Invariant(LocaleId != null);
    // Timeout.Infinite is -1, so the allowed values are -1 and every positive int; 0 and any other
    // negative value violate the invariant.
    Contract.Invariant((SessionConnectTimeout == Timeout.Infinite) || (SessionConnectTimeout > 0));
    Contract.Invariant(SessionTimeout > 0);
    Contract.Invariant(TokenSelectionPolicy != null);
    Contract.Invariant(UserIdentity != null);
}

}

}
