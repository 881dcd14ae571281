/*
 * Holds ten on/off switches that choose which checks apply to an endpoint description, and
 * converts them into the toolkit's flags value. Every switch starts false: the default constructor
 * calls Reset, which assigns the Default constants, and the copy constructor copies each switch
 * one by one. Equality, hashing, the == and != operators and the XML reader and writer all list
 * the same ten properties. ToolkitEndpointDescriptionChecks folds them into one
 * EndpointDescriptionChecks value. A new switch must be added in each of these places, or copies,
 * comparisons and round trips will silently drop it.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Testing;
using BriviNex.BaseLib.Xml;
using BriviNex.EasyOpc.UA.Toolkit;
using UATK = BriviNex.EasyOpc.UA.Toolkit;

// ReSharper disable CheckNamespace

namespace BriviNex.EasyOpc.UA.Engine
{

// ReSharper restore CheckNamespace

#region 'UAEndpointDescriptionChecks' Class

[Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[ComDefaultInterface(typeof(_UAEndpointDescriptionChecks))]
[Guid("3681B3FF-FF83-4886-8454-92A274C07191")]
[ClassInterface(ClassInterfaceType.None)]
[ComVisible(true)]
[Serializable]
[Description("Configures checks on an endpoint description.")]
[Designable]
[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
[Instances(typeof(UAEndpointDescriptionChecks))]
[Instances("BriviNex.EasyOpcUAFactory.Engine.UAEndpointDescriptionChecksInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
// ReSharper disable once CheckNamespace
[SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase")]
public class UAEndpointDescriptionChecks // NOTE: When renamed, edit class name in constructors)
   : BriviNex.BaseLib.Parameters, _UAEndpointDescriptionChecks, IXmlSerializable
{
    #region Private Constants

    // Passed with every element name in both ReadXml and WriteXml, so the reader finds the
    // elements only when both sides use this exact namespace.
    private const string XmlNs = "http://schemas.datacontract.org/2004/07/BriviNex.EasyOpc.UA.Engine";

    #endregion

    #region Public Constants

    // Reset assigns these values, and they agree with the DefaultValue(false) attribute on each
    // property, so a fresh or reset instance turns on no check at all.
    public const bool DefaultCheckEndpointUrl = false;
    public const bool DefaultCheckSecurityMode = false;
    public const bool DefaultCheckSecurityPolicyUri = false;
    public const bool DefaultCheckServerApplication = false;
    public const bool DefaultCheckServerCertificate = false;
    public const bool DefaultCheckTransportProfileUri = false;
    public const bool DefaultCheckUserIdentityTokens = false;
    // Reset assigns this constant to the RequireHostMatchCertificate property, even though the two
    // names differ.
    public const bool DefaultRequireEndpointHostMatchCertificate = false;
    public const bool DefaultRequireValidDiscoveryUrls = false;
    public const bool DefaultUseStrictUrlMatch = false;

    #endregion

    #region Construction

    // Reset is virtual, so a derived override runs here before the derived constructor's own body
    // has executed; the suppression acknowledges that call.
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public UAEndpointDescriptionChecks()
    {
        // Puts every switch at its Default constant, keeping the initial state defined in one
        // method rather than repeated in each constructor.
        Reset();
    }

    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    public UAEndpointDescriptionChecks(
        [NotNull]
        UAEndpointDescriptionChecks endpointDescriptionChecks
        )
    {
        // Throws on a null source before any property is read, so the copy never proceeds from a
        // missing instance.
        if (endpointDescriptionChecks == null)
            throw new ArgumentNullException("endpointDescriptionChecks", "value != null");
        // Marks the end of the precondition block for the contracts tooling; the check above still
        // runs on its own.
        Contract.EndContractBlock();

        // Copies each switch by property rather than calling Reset first; a switch left out of
        // this list would keep the automatic false value in the copy.
        CheckEndpointUrl = endpointDescriptionChecks.CheckEndpointUrl;
        CheckServerApplication = endpointDescriptionChecks.CheckServerApplication;
        CheckSecurityMode = endpointDescriptionChecks.CheckSecurityMode;
        CheckSecurityPolicyUri = endpointDescriptionChecks.CheckSecurityPolicyUri;
        CheckServerCertificate = endpointDescriptionChecks.CheckServerCertificate;
        CheckTransportProfileUri = endpointDescriptionChecks.CheckTransportProfileUri;
        CheckUserIdentityTokens = endpointDescriptionChecks.CheckUserIdentityTokens;
        RequireHostMatchCertificate = endpointDescriptionChecks.RequireHostMatchCertificate;
        RequireValidDiscoveryUrls = endpointDescriptionChecks.RequireValidDiscoveryUrls;
        UseStrictUrlMatch = endpointDescriptionChecks.UseStrictUrlMatch;
    }

    #endregion

    #region Public Properties

    [NotNull]
    public static UAEndpointDescriptionChecks Default
    {
        // Builds a new instance on every get, so a caller that changes the returned object does
        // not affect what later callers of Default receive.
        get { return new UAEndpointDescriptionChecks(); }
    }

    #endregion

    #region Public Operators

    public static bool operator ==([CanBeNull] UAEndpointDescriptionChecks left, [CanBeNull] UAEndpointDescriptionChecks right)
    {
        // The static object.Equals returns true when both are null and false when only one is;
        // otherwise it calls the overridden Equals below.
        return Equals(left, right);
    }

    public static bool operator !=([CanBeNull] UAEndpointDescriptionChecks left, [CanBeNull] UAEndpointDescriptionChecks right)
    {
        return !Equals(left, right);
    }

    #endregion

    #region Public Members

    #region Description

    #region CheckEndpointUrl

    /// <summary>
    /// Check the endpoint URL.
    /// </summary>
    [PropertyBehavior(true)]
    [Description("Check the endpoint URL.")]
    [DefaultValue(false)]
    [ValidValue(false)]
    [ValidValue(true)]
    public bool CheckEndpointUrl { get; set; }

    #endregion // CheckEndpointUrl

    #region CheckSecurityMode

    /// <summary>
    /// Check the security mode.
    /// </summary>
    [PropertyBehavior(true)]
    [Description("Check the security mode.")]
    [DefaultValue(false)]
    [ValidValue(false)]
    [ValidValue(true)]
    public bool CheckSecurityMode { get; set; }

    #endregion // CheckSecurityMode

    #region CheckSecurityPolicyUri

    /// <summary>
    /// Check the security policy URI.
    /// </summary>
    [PropertyBehavior(true)]
    [Description("Check the security policy URI.")]
    [DefaultValue(false)]
    [ValidValue(false)]
    [ValidValue(true)]
    public bool CheckSecurityPolicyUri { get; set; }

    #endregion // CheckSecurityPolicyUri

    #region CheckServerApplication

    /// <summary>
    /// Check the server application description.
    /// </summary>
    [PropertyBehavior(true)]
    [Description("Check the server application description.")]
    [DefaultValue(false)]
    [ValidValue(false)]
    [ValidValue(true)]
    public bool CheckServerApplication { get; set; }

    #endregion // CheckServerApplication

    #region CheckServerCertificate

    /// <summary>
    /// Check the server certificate.
    /// </summary>
    [PropertyBehavior(true)]
    [Description("Check the server certificate.")]
    [DefaultValue(false)]
    [ValidValue(false)]
    [ValidValue(true)]
    public bool CheckServerCertificate { get; set; }

    #endregion // CheckServerCertificate

    #region CheckTransportProfileUri

    /// <summary>
    /// Check the transport profile URI.
    /// </summary>
    [PropertyBehavior(true)]
    [Description("Check the transport profile URI.")]
    [DefaultValue(false)]
    [ValidValue(false)]
    [ValidValue(true)]
    public bool CheckTransportProfileUri { get; set; }

    #endregion // CheckTransportProfileUri

    #region CheckUserIdentityTokens

    /// <summary>
    /// Check the user identity tokens.
    /// </summary>
    [PropertyBehavior(true)]
    [Description("Check the user identity tokens.")]
    [DefaultValue(false)]
    [ValidValue(false)]
    [ValidValue(true)]
    public bool CheckUserIdentityTokens { get; set; }

    #endregion // CheckUserIdentityTokens

    #region RequireHostMatchCertificate

    /// <summary>
    /// Enforces that the host name in the endpoint URL returned by the server must match with the domain names in the server certificate.
    /// </summary>
    [PropertyBehavior(true)]
    [Description(
        "Enforces that the host name in the endpoint URL returned by the server must match with the domain names in the server certificate."
        )]
    [DefaultValue(false)]
    [ValidValue(false)]
    [ValidValue(true)]
    public bool RequireHostMatchCertificate { get; set; }

    #endregion // RequireHostMatchCertificate

    #region RequireValidDiscoveryUrls

    /// <summary>
    /// Enforce that the server provides a valid server nonce.
    /// </summary>
    [PropertyBehavior(true)]
    [Description("Enforce that the server provides a valid server nonce.")]
    [DefaultValue(false)]
    [ValidValue(false)]
    [ValidValue(true)]
    public bool RequireValidDiscoveryUrls { get; set; }

    #endregion // RequireValidDiscoveryUrls

    #region UseStrictUrlMatch

    /// <summary>
    /// Match URLs strictly.
    /// </summary>
    [PropertyBehavior(true)]
    [Description("Match URLs strictly.")]
    [DefaultValue(false)]
    [ValidValue(false)]
    [ValidValue(true)]
    public bool UseStrictUrlMatch { get; set; }

    #endregion // UseStrictUrlMatch

    #endregion // Description

    #region object

    /// <summary>
    /// Tests for equivalence.
    /// </summary>
    public override bool Equals(object obj)
    {
        // A null argument is never equal, and the same reference is equal without comparing any
        // switch.
        if (ReferenceEquals(null, obj)) return false;
        if (ReferenceEquals(this, obj)) return true;
        // Requires the exact same runtime type, so a derived instance never equals a base instance
        // even when all ten switches agree, which keeps the comparison symmetric.
        if (obj.GetType() != GetType()) return false;
        // The cast cannot fail because the type check above has already matched.
        return MembersEqual((UAEndpointDescriptionChecks) obj);
    }


    // Hashes the same ten properties that MembersEqual compares, so equal instances always produce
    // equal hash codes.
    public override int GetHashCode()
    {
        unchecked
        {
            // Each step multiplies by 397 and XORs in the next switch, where bool hashes to 1 for
            // true and 0 for false. If only RequireValidDiscoveryUrls is true, the last two steps
            // give 1 and then 397. If UseStrictUrlMatch is also true, the result is 397 ^ 1 = 396.
            // The unchecked block lets the repeated multiplication wrap around instead of
            // throwing.
            var hashCode = 0;
            hashCode = hashCode * 397 ^ CheckEndpointUrl.GetHashCode();
            hashCode = hashCode * 397 ^ CheckSecurityMode.GetHashCode();
            hashCode = hashCode * 397 ^ CheckSecurityPolicyUri.GetHashCode();
            hashCode = hashCode * 397 ^ CheckServerApplication.GetHashCode();
            hashCode = hashCode * 397 ^ CheckServerCertificate.GetHashCode();
            hashCode = hashCode * 397 ^ CheckTransportProfileUri.GetHashCode();
            hashCode = hashCode * 397 ^ CheckUserIdentityTokens.GetHashCode();
            hashCode = hashCode * 397 ^ RequireHostMatchCertificate.GetHashCode();
            hashCode = hashCode * 397 ^ RequireValidDiscoveryUrls.GetHashCode();
            hashCode = hashCode * 397 ^ UseStrictUrlMatch.GetHashCode();
            return hashCode;
        }
    }


    // Called by the default constructor and open to callers who want to return an existing
    // instance to its all-false state.
    public virtual void Reset()
    {
        CheckEndpointUrl = DefaultCheckEndpointUrl;
        CheckSecurityMode = DefaultCheckSecurityMode;
        CheckSecurityPolicyUri = DefaultCheckSecurityPolicyUri;
        CheckServerApplication = DefaultCheckServerApplication;
        CheckServerCertificate = DefaultCheckServerCertificate;
        CheckTransportProfileUri = DefaultCheckTransportProfileUri;
        CheckUserIdentityTokens = DefaultCheckUserIdentityTokens;
        RequireHostMatchCertificate = DefaultRequireEndpointHostMatchCertificate;
        RequireValidDiscoveryUrls = DefaultRequireValidDiscoveryUrls;
        UseStrictUrlMatch = DefaultUseStrictUrlMatch;
    }

    [NotNull]
    public override string ToString()
    {
        // Returns whatever the base class produces; the DisplayString member of the COM interface
        // reads its text from here.
        return base.ToString();
    }

    #endregion


    #region _UAEndpointDescriptionChecks Members

    // An explicit interface member, so it is reachable only through the
    // _UAEndpointDescriptionChecks interface and not from the class itself.
    string _UAEndpointDescriptionChecks.DisplayString
    {
        get { return ToString(); }
    }


    string _UAEndpointDescriptionChecks.StandardName
    {
        // The cast is needed because the base class exposes StandardName only through its own
        // _Parameters interface; both get and set forward there unchanged.
        get { return ((BriviNex.BaseLib._Parameters)this).StandardName; }
        set { ((BriviNex.BaseLib._Parameters)this).StandardName = value; }
    }

    #endregion


    #region IXmlSerializable Members

    public XmlSchema GetSchema()
    {
        // Returns no schema, so the serializer takes no schema information from this type.
        return null;
    }

    #endregion

    #region IXmlSerializable Members

    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
    [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
    public void ReadXml(XmlReader reader)
    {
        // Skips any leading whitespace or declaration so the reader is positioned on the enclosing
        // element before it is consumed.
        reader.MoveToContent();
        // wrapper element
        reader.ReadStartElement();

        // Elements are read in a fixed order, and each call throws an XmlException if the next
        // element has another name or namespace or its content is not a boolean. The order must
        // therefore match WriteXml exactly. If a read fails partway, the properties already read
        // have been changed. ReadXml does not call Reset, but all ten switches are reassigned on a
        // complete read.
        CheckEndpointUrl = reader.ReadElementContentAsBoolean("CheckEndpointUrl", XmlNs);
        CheckSecurityMode = reader.ReadElementContentAsBoolean("CheckSecurityMode", XmlNs);
        CheckSecurityPolicyUri = reader.ReadElementContentAsBoolean("CheckSecurityPolicyUri", XmlNs);
        CheckServerApplication = reader.ReadElementContentAsBoolean("CheckServerApplication", XmlNs);
        CheckServerCertificate = reader.ReadElementContentAsBoolean("CheckServerCertificate", XmlNs);
        CheckTransportProfileUri = reader.ReadElementContentAsBoolean("CheckTransportProfileUri", XmlNs);
        CheckUserIdentityTokens = reader.ReadElementContentAsBoolean("CheckUserIdentityTokens", XmlNs);
        RequireHostMatchCertificate = reader.ReadElementContentAsBoolean("RequireHostMatchCertificate", XmlNs);
        RequireValidDiscoveryUrls = reader.ReadElementContentAsBoolean("RequireValidDiscoveryUrls", XmlNs);
        UseStrictUrlMatch = reader.ReadElementContentAsBoolean("UseStrictUrlMatch", XmlNs);

        // wrapper element
        reader.ReadEndElement();
    }

    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
    [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
    public void WriteXml(XmlWriter writer)
    {
        // Writes no enclosing element of its own, because the serializer writes the element that
        // ReadXml consumes at start and end. The ten switches are written in the same order that
        // ReadXml reads them.
        writer.WriteElementStringAsBoolean("CheckEndpointUrl", XmlNs, CheckEndpointUrl);
        writer.WriteElementStringAsBoolean("CheckSecurityMode", XmlNs, CheckSecurityMode);
        writer.WriteElementStringAsBoolean("CheckSecurityPolicyUri", XmlNs, CheckSecurityPolicyUri);
        writer.WriteElementStringAsBoolean("CheckServerApplication", XmlNs, CheckServerApplication);
        writer.WriteElementStringAsBoolean("CheckServerCertificate", XmlNs, CheckServerCertificate);
        writer.WriteElementStringAsBoolean("CheckTransportProfileUri", XmlNs, CheckTransportProfileUri);
        writer.WriteElementStringAsBoolean("CheckUserIdentityTokens", XmlNs, CheckUserIdentityTokens);
        writer.WriteElementStringAsBoolean("RequireHostMatchCertificate", XmlNs, RequireHostMatchCertificate);
        writer.WriteElementStringAsBoolean("RequireValidDiscoveryUrls", XmlNs, RequireValidDiscoveryUrls);
        writer.WriteElementStringAsBoolean("UseStrictUrlMatch", XmlNs, UseStrictUrlMatch);
    }

    #endregion

    #endregion

    #region Internal Properties

    // Recomputed on every get from the current switches, so later changes to a property are
    // reflected the next time it is read.
    internal UATK::EndpointDescriptionChecks ToolkitEndpointDescriptionChecks
    {
        get
        {
            // Starts from None and ORs in one flag for each true switch. With only
            // CheckEndpointUrl and UseStrictUrlMatch set, the result is EndpointUrl |
            // StrictUrlMatch. With every switch false, the result stays None.
            var toolkitEndpointDescriptionChecks = UATK::EndpointDescriptionChecks.None;
            if (CheckEndpointUrl)
                toolkitEndpointDescriptionChecks |= UATK::EndpointDescriptionChecks.EndpointUrl;
            if (CheckServerApplication)
                toolkitEndpointDescriptionChecks |= UATK::EndpointDescriptionChecks.ServerApplication;
            if (CheckServerCertificate)
                toolkitEndpointDescriptionChecks |= UATK::EndpointDescriptionChecks.ServerCertificate;
            if (CheckSecurityMode)
                toolkitEndpointDescriptionChecks |= UATK::EndpointDescriptionChecks.SecurityMode;
            if (CheckSecurityPolicyUri)
                toolkitEndpointDescriptionChecks |= UATK::EndpointDescriptionChecks.SecurityPolicyUri;
            if (CheckUserIdentityTokens)
                toolkitEndpointDescriptionChecks |= UATK::EndpointDescriptionChecks.UserIdentityTokens;
            if (CheckTransportProfileUri)
                toolkitEndpointDescriptionChecks |= UATK::EndpointDescriptionChecks.TransportProfileUri;
            if (RequireHostMatchCertificate)
                toolkitEndpointDescriptionChecks |= UATK::EndpointDescriptionChecks.HostMatchCertificate;
            if (RequireValidDiscoveryUrls)
                toolkitEndpointDescriptionChecks |= UATK::EndpointDescriptionChecks.ValidDiscoveryUrls;
            if (UseStrictUrlMatch)
                toolkitEndpointDescriptionChecks |= UATK::EndpointDescriptionChecks.StrictUrlMatch;
            return toolkitEndpointDescriptionChecks;
        }
    }

    #endregion

    #region Protected Methods

    // Compares the same ten properties that GetHashCode combines, and stops at the first pair that
    // differs.
    [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
    [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    protected bool MembersEqual(
        [NotNull]
        UAEndpointDescriptionChecks other
        )
    {
        // Throws on null rather than returning false; Equals never passes null here, because it
        // returns earlier for a null argument.
        if (other == null)
            throw new ArgumentNullException("other", "value != null");
        Contract.EndContractBlock();

        return CheckEndpointUrl == other.CheckEndpointUrl
            && CheckSecurityMode == other.CheckSecurityMode
            && CheckSecurityPolicyUri == other.CheckSecurityPolicyUri
            && CheckServerApplication == other.CheckServerApplication
            && CheckServerCertificate == other.CheckServerCertificate
            && CheckTransportProfileUri == other.CheckTransportProfileUri
            && CheckUserIdentityTokens == other.CheckUserIdentityTokens
            && RequireHostMatchCertificate == other.RequireHostMatchCertificate
            && RequireValidDiscoveryUrls == other.RequireValidDiscoveryUrls
            && UseStrictUrlMatch == other.UseStrictUrlMatch;
    }

    #endregion

    #region Slightly modified code from _Object.cs

    // Answers the interface's GetType with the runtime type from object.GetType, so callers using
    // the COM interface see the real class, including any derived one.
    Type _UAEndpointDescriptionChecks.GetType()
    {
        return base.GetType();
    }

    #endregion // Slightly modified code from _Object.cs
}

#endregion

}
