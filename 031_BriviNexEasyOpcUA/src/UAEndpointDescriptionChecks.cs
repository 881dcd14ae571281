using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.UA.Toolkit;

namespace BriviNex.EasyOpc.UA
{
    /// <summary>
    /// A structure defining on what parts of endpoint description to make checks.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Instances(typeof(UAEndpointDescriptionChecks))]
    [Instances("BriviNex.EasyOpcUAFactory.UAEndpointDescriptionChecksInstances, BriviNex.EasyOpcUAFactory, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Serializable]
    public class UAEndpointDescriptionChecks
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UAEndpointDescriptionChecks()
        {
            // Reset is virtual, so an override in a derived class runs before that class's own
            // constructor body. Every default is false, so a new instance starts with all checks
            // off.
            Reset();
        }

        /// <summary>
        /// Copy constructor.
        /// </summary>
        /// <param name="endpointDescriptionChecks"></param>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public UAEndpointDescriptionChecks
        ([NotNull] UAEndpointDescriptionChecks endpointDescriptionChecks)
        {
            // The if-throw before Contract.EndContractBlock is what Code Contracts treats as this
            // constructor's precondition. A null source throws ArgumentNullException before any
            // property is read.
            if (endpointDescriptionChecks == null) throw new ArgumentNullException("endpointDescriptionChecks");
            Contract.EndContractBlock();

            // This constructor does not call Reset, so every property has to be copied here. A
            // property left out stays at the runtime default false, not at its Default constant.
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

        /// <summary>
        /// Default value;
        /// </summary>
        [NotNull]
        public static UAEndpointDescriptionChecks Default
        {
            // A new instance is built on every get, so a caller can change the result without
            // affecting anyone else's default.
            get { return new UAEndpointDescriptionChecks(); }
        }

        /// <summary>
        /// Checks whether all members are equal.
        /// </summary>
        /// <param name="left"></param>
        /// <param name="right"></param>
        /// <returns></returns>
        public static bool operator ==([CanBeNull] UAEndpointDescriptionChecks left,
            [CanBeNull] UAEndpointDescriptionChecks right)
        {
            // object.Equals returns true when both sides are null and false when only one is.
            // Otherwise it calls the virtual Equals, so this operator never calls itself.
            return object.Equals(left, right);
        }

        /// <summary>
        /// Checks whether some member is different.
        /// </summary>
        /// <param name="left"></param>
        /// <param name="right"></param>
        /// <returns></returns>
        public static bool operator !=([CanBeNull] UAEndpointDescriptionChecks left,
            [CanBeNull] UAEndpointDescriptionChecks right)
        {
            // This is the exact negation of ==, with the same null handling.
            return !object.Equals(left, right);
        }

        /// <summary>
        /// Check the endpoint URL.
        /// </summary>
        [Description("Check the endpoint URL.")]
        [DefaultValue(DefaultCheckEndpointUrl)]
        public bool CheckEndpointUrl { get; set; }

        /// <summary>
        /// Default value;
        /// </summary>
        public const bool DefaultCheckEndpointUrl = false;

        /// <summary>
        /// Check the server application description.
        /// </summary>
        [Description("Check the server application description.")]
        [DefaultValue(DefaultCheckServerApplication)]
        public bool CheckServerApplication { get; set; }

        /// <summary>
        /// Default value;
        /// </summary>
        public const bool DefaultCheckServerApplication = false;

        /// <summary>
        /// Check the server certificate.
        /// </summary>
        [Description("Check the server certificate.")]
        [DefaultValue(DefaultCheckServerCertificate)]
        public bool CheckServerCertificate { get; set; }

        /// <summary>
        /// Default value;
        /// </summary>
        public const bool DefaultCheckServerCertificate = false;

        /// <summary>
        /// Check the security mode.
        /// </summary>
        [Description("Check the security mode.")]
        [DefaultValue(DefaultCheckSecurityMode)]
        public bool CheckSecurityMode { get; set; }

        /// <summary>
        /// Default value;
        /// </summary>
        public const bool DefaultCheckSecurityMode = false;

        /// <summary>
        /// Check the security policy URI.
        /// </summary>
        [Description("Check the security policy URI.")]
        [DefaultValue(DefaultCheckSecurityPolicyUri)]
        public bool CheckSecurityPolicyUri { get; set; }

        /// <summary>
        /// Default value;
        /// </summary>
        public const bool DefaultCheckSecurityPolicyUri = false;

        /// <summary>
        /// Check the user identity tokens.
        /// </summary>
        [Description("Check the user identity tokens.")]
        [DefaultValue(DefaultCheckUserIdentityTokens)]
        public bool CheckUserIdentityTokens { get; set; }

        /// <summary>
        /// Default value;
        /// </summary>
        public const bool DefaultCheckUserIdentityTokens = false;

        /// <summary>
        /// Check the transport profile URI.
        /// </summary>
        [Description("Check the transport profile URI.")]
        [DefaultValue(DefaultCheckTransportProfileUri)]
        public bool CheckTransportProfileUri { get; set; }

        /// <summary>
        /// Default value;
        /// </summary>
        public const bool DefaultCheckTransportProfileUri = false;

        /// <summary>
        /// Enforces that the host name in the endpoint URL returned by the server must match with the domain names in the server certificate.
        /// </summary>
        [Description("Enforces that the host name in the endpoint URL returned by the server must match with the domain names in the server certificate.")]
        [DefaultValue(DefaultRequireEndpointHostMatchCertificate)]
        public bool RequireHostMatchCertificate { get; set; }

        /// <summary>
        /// Default value;
        /// </summary>
        public const bool DefaultRequireEndpointHostMatchCertificate = false;

        /// <summary>
        /// Enforce that the server provides a valid server nonce.
        /// </summary>
        [Description("Enforce that the server provides a valid server nonce.")]
        [DefaultValue(DefaultRequireValidDiscoveryUrls)]
        public bool RequireValidDiscoveryUrls { get; set; }

        /// <summary>
        /// Default value;
        /// </summary>
        public const bool DefaultRequireValidDiscoveryUrls = false;

        /// <summary>
        /// Match URLs strictly.
        /// </summary>
        [Description("Match URLs strictly.")]
        [DefaultValue(DefaultUseStrictUrlMatch)]
        public bool UseStrictUrlMatch { get; set; }

        /// <summary>
        /// Default value;
        /// </summary>
        public const bool DefaultUseStrictUrlMatch = false;

        /// <summary>
        /// Checks wheher the members are equal
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals([CanBeNull] object obj)
        {
            // Equals compares exact runtime types, so a derived instance never equals a base
            // instance even when all ten flags match. This keeps a.Equals(b) and b.Equals(a) in
            // agreement.
            if (ReferenceEquals(null, obj))
                return false;
            if (ReferenceEquals(this, obj))
                return true;
            if (obj.GetType() != this.GetType())
                return false;
            return MembersEqual((UAEndpointDescriptionChecks) obj);
        }

        /// <summary>
        /// Gets the hash code for this object.
        /// </summary>
        public override int GetHashCode()
        {
            // unchecked lets the repeated multiply by 397 wrap around instead of throwing in a
            // checked build. This method must hash the same properties that MembersEqual compares,
            // or equal objects could get different hash codes.
            unchecked
            {
                var result = 0;
                // bool.GetHashCode gives 1 for true and 0 for false. With all flags false the hash
                // is 0. With only UseStrictUrlMatch true it is 1. With only
                // RequireValidDiscoveryUrls true it is 1*397 = 397.
                result = (result*397) ^ this.CheckEndpointUrl.GetHashCode();
                result = (result*397) ^ this.CheckSecurityMode.GetHashCode();
                result = (result*397) ^ this.CheckSecurityPolicyUri.GetHashCode();
                result = (result*397) ^ this.CheckServerApplication.GetHashCode();
                result = (result*397) ^ this.CheckServerCertificate.GetHashCode();
                result = (result*397) ^ this.CheckTransportProfileUri.GetHashCode();
                result = (result*397) ^ this.CheckUserIdentityTokens.GetHashCode();
                result = (result*397) ^ this.RequireHostMatchCertificate.GetHashCode();
                result = (result*397) ^ this.RequireValidDiscoveryUrls.GetHashCode();
                result = (result*397) ^ this.UseStrictUrlMatch.GetHashCode();
                return result;
            }
        }

        /// <summary>
        /// Resets to default values.
        /// </summary>
        public virtual void Reset()
        {
            // Execute in the alphabetical order.
            CheckEndpointUrl = DefaultCheckEndpointUrl;
            // The constructor calls this, so every property added to the class needs a line here.
            // Without one, a new instance would not get that property's Default value.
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

        /// <summary>
        /// Returns the string presentation of the object.
        /// </summary>
        /// <returns></returns>
        [NotNull]
        public override string ToString()
        {
            // object.ToString returns the full type name, so two instances with different flags
            // print the same text.
            return base.ToString();
        }

        /// <summary>
        /// Converts a UA Endpoint Description Checks object to .NET native type used in API between assemblies.
        /// </summary>
        internal BriviNex.EasyOpc.UA.Toolkit.EndpointDescriptionChecks ToolkitEndpointDescriptionChecks
        {
            // NOTE: This is supposed to be efficient - no need for caching.
            get
            {
                // Starting from None means that with every property false the result is None. Each
                // true property ORs in exactly one flag, so the order of the tests does not change
                // the result.
                var result = EndpointDescriptionChecks.None;

                if (CheckEndpointUrl)
                    result |= EndpointDescriptionChecks.EndpointUrl;
                if (CheckServerApplication)
                    result |= EndpointDescriptionChecks.ServerApplication;
                if (CheckServerCertificate)
                    result |= EndpointDescriptionChecks.ServerCertificate;
                if (CheckSecurityMode)
                    result |= EndpointDescriptionChecks.SecurityMode;
                if (CheckSecurityPolicyUri)
                    result |= EndpointDescriptionChecks.SecurityPolicyUri;
                if (CheckUserIdentityTokens)
                    result |= EndpointDescriptionChecks.UserIdentityTokens;
                if (CheckTransportProfileUri)
                    result |= EndpointDescriptionChecks.TransportProfileUri;

                // The Require and UseStrict properties map to flags named without those prefixes,
                // but they go into the same flag set as the Check properties.
                if (RequireHostMatchCertificate)
                    result |= EndpointDescriptionChecks.HostMatchCertificate;
                if (RequireValidDiscoveryUrls)
                    result |= EndpointDescriptionChecks.ValidDiscoveryUrls;
                if (UseStrictUrlMatch)
                    result |= EndpointDescriptionChecks.StrictUrlMatch;

                return result;
            }
        }

        /// <summary>
        /// Checks whether the specific member is equal.
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected bool MembersEqual
        ([NotNull] UAEndpointDescriptionChecks other)
        {
            // Equals only passes a cast that is already known to be non-null. The check covers
            // derived classes that call this protected method directly.
            if (other == null) throw new ArgumentNullException("other");
            Contract.EndContractBlock();

            // Execute in the alphabetical order.
            return (this.CheckEndpointUrl == other.CheckEndpointUrl) &&
                   (this.CheckSecurityMode == other.CheckSecurityMode) &&
                   (this.CheckSecurityPolicyUri == other.CheckSecurityPolicyUri) &&
                   (this.CheckServerApplication == other.CheckServerApplication) &&
                   (this.CheckServerCertificate == other.CheckServerCertificate) &&
                   (this.CheckTransportProfileUri == other.CheckTransportProfileUri) &&
                   (this.CheckUserIdentityTokens == other.CheckUserIdentityTokens) &&
                   (this.RequireHostMatchCertificate == other.RequireHostMatchCertificate) &&
                   (this.RequireValidDiscoveryUrls == other.RequireValidDiscoveryUrls) &&
                   (this.UseStrictUrlMatch == other.UseStrictUrlMatch);
        }
    } // UAEndpointDescriptionChecks

} // BriviNex.EasyOpc.UA
