/*
 * Holds ten boolean switches that select which checks apply to an OPC-UA endpoint description, and
 * turns them into a single toolkit flags value for the engine. Every switch defaults to false, so
 * a new, reset or Default instance requests no checks and maps to EndpointDescriptionChecks.None.
 * The copy constructor, Reset, MembersEqual, GetHashCode, ReadXml, WriteXml and
 * ToolkitEndpointDescriptionChecks each handle all ten properties, so adding a switch means
 * updating every one of them. Equals and the == and != operators give value semantics that also
 * take in the base class state through base.Equals. The XML members exchange the switches as child
 * elements in one fixed order under a data-contract namespace, and the COM interface members
 * forward to ToString, the base StandardName and GetType.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

using JetBrains.Annotations;

using BriviNex.BaseLib;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;
using BriviNex.BaseLib.Xml;
using BriviNex.EasyOpc.UA.Toolkit;

namespace BriviNex.EasyOpc.UA.Engine
{
    /// ----------------------------------------------------------------------------------------------------------------
    /// <summary>
    /// Configures checks on an endpoint description.
    /// </summary>
    /// ----------------------------------------------------------------------------------------------------------------
    [Serializable]
    [Guid("3681B3FF-FF83-4886-8454-92A274C07191")]
    [ComDefaultInterface(typeof(_UAEndpointDescriptionChecks))]
    [ComVisible(true)]
    [Designable]
    [Description("Configures checks on an endpoint description.")]
    [ClassInterface(ClassInterfaceType.None)]
    [Instances(typeof(UAEndpointDescriptionChecks))]
    [Instances("BriviNex.EasyOpcUAFactory.Engine.UAEndpointDescriptionChecksInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase")]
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
    public class UAEndpointDescriptionChecks : Parameters, _UAEndpointDescriptionChecks, IXmlSerializable
    {
        // ReSharper disable InconsistentNaming

        /// <summary>
        /// A predefined default value.
        /// </summary>
        public const bool DefaultCheckEndpointUrl = false;

        /// <summary>
        /// A predefined default value.
        /// </summary>
        public const bool DefaultCheckSecurityMode = false;

        /// <summary>
        /// A predefined default value.
        /// </summary>
        public const bool DefaultCheckSecurityPolicyUri = false;

        /// <summary>
        /// A predefined default value.
        /// </summary>
        public const bool DefaultCheckServerApplication = false;

        /// <summary>
        /// A predefined default value.
        /// </summary>
        public const bool DefaultCheckServerCertificate = false;

        /// <summary>
        /// A predefined default value.
        /// </summary>
        public const bool DefaultCheckTransportProfileUri = false;

        /// <summary>
        /// A predefined default value.
        /// </summary>
        public const bool DefaultCheckUserIdentityTokens = false;

        /// <summary>
        /// A predefined default value.
        /// </summary>
        public const bool DefaultRequireEndpointHostMatchCertificate = false;

        /// <summary>
        /// A predefined default value.
        /// </summary>
        public const bool DefaultRequireValidDiscoveryUrls = false;

        /// <summary>
        /// A predefined default value.
        /// </summary>
        public const bool DefaultUseStrictUrlMatch = false;

        // ReSharper restore InconsistentNaming

        private const string XmlNs = "http://schemas.datacontract.org/2004/07/BriviNex.EasyOpc.UA.Engine";

        //------------------------------------------------------------------------------------------------------------

        /// <summary>
        /// Default constructor. Initializes a new instance of the <see cref="UAEndpointDescriptionChecks" /> class.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UAEndpointDescriptionChecks()
        {
            // Core
            Reset();
        }

        /// ------------------------------------------------------------------------------------------------------------
        /// <summary>
        /// Copy constructor. Initializes a new instance of the <see cref="UAEndpointDescriptionChecks" /> class.
        /// </summary>
        /// <param name="endpointDescriptionChecks">
        /// The source object to copy.
        /// </param>
        /// ------------------------------------------------------------------------------------------------------------
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UAEndpointDescriptionChecks([NotNull] UAEndpointDescriptionChecks endpointDescriptionChecks)
        {
            // Rejects a null source before any of its properties is read; none of these setters
            // validates, so every bool is copied as it stands.
            ContractUtils.RequiresNotNull(endpointDescriptionChecks, "endpointDescriptionChecks");

            // Core
            CheckEndpointUrl = endpointDescriptionChecks.CheckEndpointUrl;
            // The copy proceeds property by property through the auto-property setters, in the
            // same order as Reset and the XML members.
            CheckSecurityMode = endpointDescriptionChecks.CheckSecurityMode;
            CheckSecurityPolicyUri = endpointDescriptionChecks.CheckSecurityPolicyUri;
            CheckServerApplication = endpointDescriptionChecks.CheckServerApplication;
            CheckServerCertificate = endpointDescriptionChecks.CheckServerCertificate;
            CheckTransportProfileUri = endpointDescriptionChecks.CheckTransportProfileUri;
            CheckUserIdentityTokens = endpointDescriptionChecks.CheckUserIdentityTokens;
            // The property is RequireHostMatchCertificate, while its default constant elsewhere is
            // named DefaultRequireEndpointHostMatchCertificate; both names refer to this one
            // switch.
            RequireHostMatchCertificate = endpointDescriptionChecks.RequireHostMatchCertificate;
            RequireValidDiscoveryUrls = endpointDescriptionChecks.RequireValidDiscoveryUrls;
            // All ten switches are copied, so the copy matches its source on every member
            // MembersEqual checks before it reaches the base comparison.
            UseStrictUrlMatch = endpointDescriptionChecks.UseStrictUrlMatch;
        }


        //------------------------------------------------------------------------------------------------------------
        // Static Members
        //------------------------------------------------------------------------------------------------------------

        /// ------------------------------------------------------------------------------------------------------------
        /// <summary>
        /// Gets the instance with the default values.
        /// </summary>
        /// ------------------------------------------------------------------------------------------------------------
        [NotNull]
        public static UAEndpointDescriptionChecks Default
        {
            // Each read returns a new instance, so mutating the result never affects other callers
            // or later reads.
            get
            {
                // Code Contracts postcondition declaring the returned instance non-null, matching
                // the NotNull annotation.
                ContractUtils.EnsuresNotNullResult<UAEndpointDescriptionChecks>();
                // The default constructor runs Reset, leaving all ten switches false, so this
                // instance's toolkit value is EndpointDescriptionChecks.None.
                return new UAEndpointDescriptionChecks();
            }
        }

        // Gives value equality: static object.Equals returns true for two nulls or the same
        // reference, false when only one side is null, and otherwise calls the Equals override.
        public static bool operator ==([CanBeNull] UAEndpointDescriptionChecks left, [CanBeNull] UAEndpointDescriptionChecks right)
        {
            return Equals(left, right);
        }

        public static bool operator !=([CanBeNull] UAEndpointDescriptionChecks left, [CanBeNull] UAEndpointDescriptionChecks right)
        {
            // Kept as the exact negation of the == operator so the two can never disagree.
            return !Equals(left, right);
        }


        //------------------------------------------------------------------------------------------------------------
        // Public Properties
        //------------------------------------------------------------------------------------------------------------

        /// ------------------------------------------------------------------------------------------------------------
        /// <summary>
        /// Check the endpoint URL.
        /// </summary>
        /// ------------------------------------------------------------------------------------------------------------
        [ValidValue(false)]
        [ValidValue(true)]
        [Description("Check the endpoint URL.")]
        [PropertyBehavior(true)]
        [DefaultValue(DefaultCheckEndpointUrl)]
        public bool CheckEndpointUrl { get; set; }

        /// ------------------------------------------------------------------------------------------------------------
        /// <summary>
        /// Check the server application description.
        /// </summary>
        /// ------------------------------------------------------------------------------------------------------------
        [ValidValue(false)]
        [ValidValue(true)]
        [Description("Check the server application description.")]
        [PropertyBehavior(true)]
        [DefaultValue(DefaultCheckServerApplication)]
        public bool CheckServerApplication { get; set; }

        /// ------------------------------------------------------------------------------------------------------------
        /// <summary>
        /// Check the server certificate.
        /// </summary>
        /// ------------------------------------------------------------------------------------------------------------
        [ValidValue(false)]
        [ValidValue(true)]
        [Description("Check the server certificate.")]
        [PropertyBehavior(true)]
        [DefaultValue(DefaultCheckServerCertificate)]
        public bool CheckServerCertificate { get; set; }

        /// ------------------------------------------------------------------------------------------------------------
        /// <summary>
        /// Check the security mode.
        /// </summary>
        /// ------------------------------------------------------------------------------------------------------------
        [ValidValue(false)]
        [ValidValue(true)]
        [Description("Check the security mode.")]
        [PropertyBehavior(true)]
        [DefaultValue(DefaultCheckSecurityMode)]
        public bool CheckSecurityMode { get; set; }

        /// ------------------------------------------------------------------------------------------------------------
        /// <summary>
        /// Check the security policy URI.
        /// </summary>
        /// ------------------------------------------------------------------------------------------------------------
        [ValidValue(false)]
        [ValidValue(true)]
        [Description("Check the security policy URI.")]
        [PropertyBehavior(true)]
        [DefaultValue(DefaultCheckSecurityPolicyUri)]
        public bool CheckSecurityPolicyUri { get; set; }

        /// ------------------------------------------------------------------------------------------------------------
        /// <summary>
        /// Check the user identity tokens.
        /// </summary>
        /// ------------------------------------------------------------------------------------------------------------
        [ValidValue(false)]
        [ValidValue(true)]
        [Description("Check the user identity tokens.")]
        [PropertyBehavior(true)]
        [DefaultValue(DefaultCheckUserIdentityTokens)]
        public bool CheckUserIdentityTokens { get; set; }

        /// ------------------------------------------------------------------------------------------------------------
        /// <summary>
        /// Check the transport profile URI.
        /// </summary>
        /// ------------------------------------------------------------------------------------------------------------
        [ValidValue(false)]
        [ValidValue(true)]
        [Description("Check the transport profile URI.")]
        [PropertyBehavior(true)]
        [DefaultValue(DefaultCheckTransportProfileUri)]
        public bool CheckTransportProfileUri { get; set; }

        /// ------------------------------------------------------------------------------------------------------------
        /// <summary>
        /// Enforces that the host name in the endpoint URL returned by the server must match with the domain names
        /// in the server certificate.
        /// </summary>
        /// ------------------------------------------------------------------------------------------------------------
        [ValidValue(false)]
        [ValidValue(true)]
        [Description("Enforces that the host name in the endpoint URL returned by the server must match with the domain names in the server certificate.")]
        [PropertyBehavior(true)]
        [DefaultValue(DefaultRequireEndpointHostMatchCertificate)]
        public bool RequireHostMatchCertificate { get; set; }

        /// ------------------------------------------------------------------------------------------------------------
        /// <summary>
        /// Enforce that the server provides a valid server nonce.
        /// </summary>
        /// ------------------------------------------------------------------------------------------------------------
        [ValidValue(false)]
        [ValidValue(true)]
        [Description("Enforce that the server provides a valid server nonce.")]
        [PropertyBehavior(true)]
        [DefaultValue(DefaultRequireValidDiscoveryUrls)]
        public bool RequireValidDiscoveryUrls { get; set; }

        /// ------------------------------------------------------------------------------------------------------------
        /// <summary>
        /// Match URLs strictly.
        /// </summary>
        /// ------------------------------------------------------------------------------------------------------------
        [ValidValue(false)]
        [ValidValue(true)]
        [Description("Match URLs strictly.")]
        [PropertyBehavior(true)]
        [DefaultValue(DefaultUseStrictUrlMatch)]
        public bool UseStrictUrlMatch { get; set; }

        //------------------------------------------------------------------------------------------------------------
        // Public Methods
        //------------------------------------------------------------------------------------------------------------

        public override bool Equals(object obj)
        {
            // A null argument is never equal, and returning here keeps the GetType call below from
            // running on null.
            if (ReferenceEquals(null, obj)) return false;
            // The same reference short-circuits to true without comparing the ten switches.
            if (ReferenceEquals(this, obj)) return true;
            // At run time, the actual type could be a derived type. 
            if (obj.GetType() != GetType()) return false;
            // Reached only when both objects have the same exact runtime type, so a derived-class
            // instance never equals a base-class one even when every switch matches.
            return MembersEqual((UAEndpointDescriptionChecks) obj);
        }

        // Folds the ten switches into one int by multiplying the running result by 397 and xoring
        // in the next switch, in the same order as the property list elsewhere.
        public override int GetHashCode()
        {
            // Unchecked lets the repeated multiplication wrap instead of throwing; a true first
            // switch is multiplied by 397 nine times, far past the int range.
            unchecked
            {
                // Starting from 0 means an instance with every switch false hashes to 0.
                var result = 0;
                // bool.GetHashCode yields 1 for true and 0 for false, so each line contributes a
                // single bit before the next multiply.
                result = (result*397) ^ CheckEndpointUrl.GetHashCode();
                result = (result*397) ^ CheckSecurityMode.GetHashCode();
                result = (result*397) ^ CheckSecurityPolicyUri.GetHashCode();
                result = (result*397) ^ CheckServerApplication.GetHashCode();
                result = (result*397) ^ CheckServerCertificate.GetHashCode();
                result = (result*397) ^ CheckTransportProfileUri.GetHashCode();
                result = (result*397) ^ CheckUserIdentityTokens.GetHashCode();
                result = (result*397) ^ RequireHostMatchCertificate.GetHashCode();
                // Example: with only RequireValidDiscoveryUrls true, result stays 0 through the
                // first eight lines, becomes 1 here, and ends as 1*397 xor 0 = 397 after the last
                // line.
                result = (result*397) ^ RequireValidDiscoveryUrls.GetHashCode();
                result = (result*397) ^ UseStrictUrlMatch.GetHashCode();
                // Uses only the ten switches that MembersEqual compares, so objects that are equal
                // under Equals produce the same hash.
                return result;
            }
        }

        /// ------------------------------------------------------------------------------------------------------------
        /// <summary>
        /// Resets all properties to their default values.
        /// </summary>
        /// <remarks>
        /// A reset instance is the same as one created by the default constructor.
        /// </remarks>
        /// ------------------------------------------------------------------------------------------------------------
        public virtual void Reset()
        {
            // Core
            CheckEndpointUrl = DefaultCheckEndpointUrl;
            // Plain bool assignments with no validation, so Reset cannot throw and leaves every
            // switch at its false default.
            CheckSecurityMode = DefaultCheckSecurityMode;
            CheckSecurityPolicyUri = DefaultCheckSecurityPolicyUri;
            CheckServerApplication = DefaultCheckServerApplication;
            CheckServerCertificate = DefaultCheckServerCertificate;
            CheckTransportProfileUri = DefaultCheckTransportProfileUri;
            CheckUserIdentityTokens = DefaultCheckUserIdentityTokens;
            // Takes its value from DefaultRequireEndpointHostMatchCertificate, the constant paired
            // with this property.
            RequireHostMatchCertificate = DefaultRequireEndpointHostMatchCertificate;
            RequireValidDiscoveryUrls = DefaultRequireValidDiscoveryUrls;
            // Reset is virtual and runs from the default constructor, so a derived override
            // executes before the derived constructor body.
            UseStrictUrlMatch = DefaultUseStrictUrlMatch;
        }

        [NotNull]
        public override string ToString()
        {
            // Returns the base class's text unchanged; none of the ten switches is added to it
            // here.
            return base.ToString();
        }


        //------------------------------------------------------------------------------------------------------------
        // Implementation of _UAEndpointDescriptionChecks interface
        //------------------------------------------------------------------------------------------------------------

        // Simple properties

        string _UAEndpointDescriptionChecks.DisplayString
        {
            // COM clients get exactly the text that ToString produces.
            get { return ToString(); }
        }

        // Explicit interface member, reachable only through a _UAEndpointDescriptionChecks
        // reference such as a COM client holds.
        string _UAEndpointDescriptionChecks.StandardName
        {
            get
            {
                // Postcondition that the name handed to COM callers is non-null.
                ContractUtils.EnsuresNotNullResult<string>();
                // Casting to _Parameters reaches the base class's StandardName, so this interface
                // and the base interface share one value.
                return ((_Parameters)this).StandardName;
            }
            // The setter forwards to the same base member with no check of its own.
            set { ((_Parameters)this).StandardName = value; }
        }

        //------------------------------------------------------------------------------------------------------------
        // Implementation of IXmlSerializable interface
        //------------------------------------------------------------------------------------------------------------

        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        public void ReadXml(XmlReader reader)
        {
            // Skips whitespace, comments or an XML declaration so the reader sits on the wrapper
            // element.
            reader.MoveToContent();
            // Consumes the wrapper element; the ten children must then appear in exactly the order
            // WriteXml writes them.
            reader.ReadStartElement();

            // ReadElementContentAsBoolean checks the current element's local name and namespace,
            // reads its text as an xs:boolean (true, false, 1 or 0), and moves past it; a name or
            // namespace mismatch throws XmlException.
            CheckEndpointUrl = reader.ReadElementContentAsBoolean("CheckEndpointUrl", XmlNs);
            CheckSecurityMode = reader.ReadElementContentAsBoolean("CheckSecurityMode", XmlNs);
            CheckSecurityPolicyUri = reader.ReadElementContentAsBoolean("CheckSecurityPolicyUri", XmlNs);
            CheckServerApplication = reader.ReadElementContentAsBoolean("CheckServerApplication", XmlNs);
            CheckServerCertificate = reader.ReadElementContentAsBoolean("CheckServerCertificate", XmlNs);
            // Each switch is assigned as soon as it is read, so these reads cannot be reordered
            // independently of WriteXml.
            CheckTransportProfileUri = reader.ReadElementContentAsBoolean("CheckTransportProfileUri", XmlNs);
            CheckUserIdentityTokens = reader.ReadElementContentAsBoolean("CheckUserIdentityTokens", XmlNs);
            RequireHostMatchCertificate = reader.ReadElementContentAsBoolean("RequireHostMatchCertificate", XmlNs);
            RequireValidDiscoveryUrls = reader.ReadElementContentAsBoolean("RequireValidDiscoveryUrls", XmlNs);
            // If any element throws, the switches assigned before it keep their new values and the
            // rest keep what they held before the call.
            UseStrictUrlMatch = reader.ReadElementContentAsBoolean("UseStrictUrlMatch", XmlNs);

            // Consumes the wrapper's closing tag so the reader ends up positioned after this
            // object.
            reader.ReadEndElement();
        }

        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        public void WriteXml(XmlWriter writer)
        {
            // No wrapper element is written here; the serializer supplies it around this output,
            // and ReadXml expects to consume it.
            writer.WriteElementStringAsBoolean("CheckEndpointUrl", XmlNs, CheckEndpointUrl);
            writer.WriteElementStringAsBoolean("CheckSecurityMode", XmlNs, CheckSecurityMode);
            writer.WriteElementStringAsBoolean("CheckSecurityPolicyUri", XmlNs, CheckSecurityPolicyUri);
            writer.WriteElementStringAsBoolean("CheckServerApplication", XmlNs, CheckServerApplication);
            writer.WriteElementStringAsBoolean("CheckServerCertificate", XmlNs, CheckServerCertificate);
            // Every element uses the same data-contract namespace constant that ReadXml passes
            // when matching names.
            writer.WriteElementStringAsBoolean("CheckTransportProfileUri", XmlNs, CheckTransportProfileUri);
            writer.WriteElementStringAsBoolean("CheckUserIdentityTokens", XmlNs, CheckUserIdentityTokens);
            writer.WriteElementStringAsBoolean("RequireHostMatchCertificate", XmlNs, RequireHostMatchCertificate);
            writer.WriteElementStringAsBoolean("RequireValidDiscoveryUrls", XmlNs, RequireValidDiscoveryUrls);
            // Same ten names, namespace and order as ReadXml; changing one side alone breaks
            // round-tripping.
            writer.WriteElementStringAsBoolean("UseStrictUrlMatch", XmlNs, UseStrictUrlMatch);
        }

        /// ------------------------------------------------------------------------------------------------------------
        /// <summary>
        /// Provides an XML schema for the XML serialization.
        /// </summary>
        /// <returns>Always <c>null</c>.</returns>
        /// ------------------------------------------------------------------------------------------------------------
        public XmlSchema GetSchema()
        {
            // Returns null, so no schema is supplied for this type's XML form.
            return null;
        }


        //------------------------------------------------------------------------------------------------------------
        // Internal Properties
        //------------------------------------------------------------------------------------------------------------

        internal EndpointDescriptionChecks ToolkitEndpointDescriptionChecks
        {
            // Computed on every read from the current switches, so later property changes show up
            // on the next access.
            get
            {
                // Starts from None, so with every switch false the result is None.
                var result = EndpointDescriptionChecks.None;
                // Each true switch ORs in its own flag; for example, CheckEndpointUrl and
                // UseStrictUrlMatch true and the rest false yield EndpointUrl | StrictUrlMatch.
                if (CheckEndpointUrl) result |= EndpointDescriptionChecks.EndpointUrl;
                if (CheckServerApplication) result |= EndpointDescriptionChecks.ServerApplication;
                if (CheckServerCertificate) result |= EndpointDescriptionChecks.ServerCertificate;
                // These tests run in a different order from the property list elsewhere, which has
                // no effect because bitwise OR gives the same result in any order.
                if (CheckSecurityMode) result |= EndpointDescriptionChecks.SecurityMode;
                if (CheckSecurityPolicyUri) result |= EndpointDescriptionChecks.SecurityPolicyUri;
                if (CheckUserIdentityTokens) result |= EndpointDescriptionChecks.UserIdentityTokens;
                if (CheckTransportProfileUri) result |= EndpointDescriptionChecks.TransportProfileUri;
                // RequireHostMatchCertificate maps to the HostMatchCertificate flag and
                // RequireValidDiscoveryUrls to ValidDiscoveryUrls; the toolkit sees only the flag
                // values.
                if (RequireHostMatchCertificate) result |= EndpointDescriptionChecks.HostMatchCertificate;
                if (RequireValidDiscoveryUrls) result |= EndpointDescriptionChecks.ValidDiscoveryUrls;
                if (UseStrictUrlMatch) result |= EndpointDescriptionChecks.StrictUrlMatch;
                // Each switch sets at most one flag, and a false switch contributes nothing.
                return result;
            }
        }

        //------------------------------------------------------------------------------------------------------------
        // Private and Protected Methods
        //------------------------------------------------------------------------------------------------------------

        /// <summary>
        /// Tests whether this instance's members are equal to ones of <paramref name="other" /> instance.
        /// </summary>
        /// <param name="other">The second instance to compare.</param>
        /// <returns><b>true</b> if the members compare equal, <b>false</b> if not.</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        protected bool MembersEqual([NotNull] UAEndpointDescriptionChecks other)
        {
            // MembersEqual is protected and derived classes may call it directly, so it checks its
            // argument rather than relying on Equals having done so.
            ContractUtils.RequiresNotNull(other, "other");
            // The && chain stops at the first differing switch, so base.Equals runs only when all
            // ten local switches match.
            return
                // Core
                CheckEndpointUrl == other.CheckEndpointUrl &&
                CheckSecurityMode == other.CheckSecurityMode &&
                CheckSecurityPolicyUri == other.CheckSecurityPolicyUri &&
                CheckServerApplication == other.CheckServerApplication &&
                CheckServerCertificate == other.CheckServerCertificate &&
                CheckTransportProfileUri == other.CheckTransportProfileUri &&
                CheckUserIdentityTokens == other.CheckUserIdentityTokens &&
                RequireHostMatchCertificate == other.RequireHostMatchCertificate &&
                RequireValidDiscoveryUrls == other.RequireValidDiscoveryUrls &&
                UseStrictUrlMatch == other.UseStrictUrlMatch &&
                // Ancestor
                base.Equals(other);
        }

        //------------------------------------------------------------------------------------------------------------
        // Object invariant
        //------------------------------------------------------------------------------------------------------------

        [UsedImplicitly]
        [System.Diagnostics.Contracts.ContractInvariantMethod]
        private void ObjectInvariant()
        {
        }

        #region Implementation of _UAEndpointDescriptionChecks

        // Explicit interface member so COM clients can call GetType; base.GetType is
        // object.GetType, which returns the actual runtime type, including a derived class.
        System.Type _UAEndpointDescriptionChecks.GetType()
        {
            return base.GetType();
        }

        #endregion

    }
}
