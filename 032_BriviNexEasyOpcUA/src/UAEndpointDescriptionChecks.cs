/*
 * Holds ten independent on/off switches that select which checks are applied to a UA endpoint
 * description. The internal ToolkitEndpointDescriptionChecks property turns them into the
 * toolkit's EndpointDescriptionChecks flag set. Every switch defaults to false, so a default
 * instance maps to EndpointDescriptionChecks.None and requests no checks. Reset and the copy
 * constructor set or copy every switch, MembersEqual and GetHashCode read every switch, and the
 * operators go through Equals. A new switch must appear in all of these and in the flag mapping,
 * or copies, comparisons, hashing and toolkit flags will disagree.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Contracts;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.UA.Toolkit;


namespace BriviNex.EasyOpc.UA
{
    /// <summary>
    /// Encapsulates UA endpoint description checks to be performed.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    #region Attributes for testing

    [Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]

    [Instances(typeof(UAEndpointDescriptionChecks))]
    [Instances("BriviNex.EasyOpcUAFactory.UAEndpointDescriptionChecksInstances, BriviNex.EasyOpcUAFactory, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    #endregion
    public class UAEndpointDescriptionChecks
    {
        #region Default value constants

        /// <summary>
        /// Default value of the <c>CheckEndpointUrl</c> property.
        /// </summary>
        public const bool DefaultCheckEndpointUrl = false;

        /// <summary>
        /// Default value of the <c>CheckServerApplication</c> property.
        /// </summary>
        public const bool DefaultCheckServerApplication = false;

        /// <summary>
        /// Default value of the <c>CheckServerCertificate</c> property.
        /// </summary>
        public const bool DefaultCheckServerCertificate = false;

        /// <summary>
        /// Default value of the <c>CheckSecurityMode</c> property.
        /// </summary>
        public const bool DefaultCheckSecurityMode = false;

        /// <summary>
        /// Default value of the <c>CheckSecurityPolicyUri</c> property.
        /// </summary>
        public const bool DefaultCheckSecurityPolicyUri = false;

        /// <summary>
        /// Default value of the <c>CheckUserIdentityTokens</c> property.
        /// </summary>
        public const bool DefaultCheckUserIdentityTokens = false;

        /// <summary>
        /// Default value of the <c>CheckTransportProfileUri</c> property.
        /// </summary>
        public const bool DefaultCheckTransportProfileUri = false;

        /// <summary>
        /// Default value of the <c>RequireEndpointHostMatchCertificate</c> property.
        /// </summary>
        public const bool DefaultRequireEndpointHostMatchCertificate = false;

        /// <summary>
        /// Default value of the <c>RequireValidDiscoveryUrls</c> property.
        /// </summary>
        public const bool DefaultRequireValidDiscoveryUrls = false;

        /// <summary>
        /// Default value of the <c>UseStrictUrlMatch</c> property.
        /// </summary>
        public const bool DefaultUseStrictUrlMatch = false;
        #endregion

        #region Construction and destruction

        /// <summary>
        /// Default constructor.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UAEndpointDescriptionChecks()
        {
            // Reset sets all ten switches to their false defaults; because it is virtual, a
            // derived override runs here before the derived constructor body.
            Reset();
        }

        /// <summary>
        /// Copy constructor.
        /// </summary>
        /// <param name="endpointDescriptionChecks">The <see cref="T:UAEndpointDescriptionChecks"/> instance to copy.</param>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public UAEndpointDescriptionChecks([NotNull] UAEndpointDescriptionChecks endpointDescriptionChecks)
        {
            // If the non-null contract check does not throw for a null argument, the branch below
            // falls back to defaults rather than dereferencing null.
            ContractUtils.RequiresNotNull(endpointDescriptionChecks, "endpointDescriptionChecks");
            if (endpointDescriptionChecks == null)
            {
                Reset();
                return;
            }
            // Copies every switch from the source. The RequireHostMatchCertificate switch pairs
            // with the DefaultRequireEndpointHostMatchCertificate constant, so match switches by
            // meaning rather than by exact name when adding new ones.
            CheckEndpointUrl = endpointDescriptionChecks.CheckEndpointUrl;
            CheckServerApplication = endpointDescriptionChecks.CheckServerApplication;
            CheckServerCertificate = endpointDescriptionChecks.CheckServerCertificate;
            CheckSecurityMode = endpointDescriptionChecks.CheckSecurityMode;
            CheckSecurityPolicyUri = endpointDescriptionChecks.CheckSecurityPolicyUri;
            CheckUserIdentityTokens = endpointDescriptionChecks.CheckUserIdentityTokens;
            CheckTransportProfileUri = endpointDescriptionChecks.CheckTransportProfileUri;
            RequireHostMatchCertificate = endpointDescriptionChecks.RequireHostMatchCertificate;
            RequireValidDiscoveryUrls = endpointDescriptionChecks.RequireValidDiscoveryUrls;
            UseStrictUrlMatch = endpointDescriptionChecks.UseStrictUrlMatch;
        }
        #endregion

        #region Default

        /// <summary>
        /// Default settings.
        /// </summary>
        [NotNull]
        public static UAEndpointDescriptionChecks Default
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UAEndpointDescriptionChecks>();
#pragma warning disable 162
                // Returns a new instance on every read, so callers may modify the result without
                // affecting Default for anyone else.
                return new UAEndpointDescriptionChecks();
#pragma warning restore 162
            }
        }
        #endregion

        #region Equality operators

        /// <summary>
        /// Equality operator.
        /// </summary>
        public static bool operator ==([CanBeNull] UAEndpointDescriptionChecks left, [CanBeNull] UAEndpointDescriptionChecks right)
        {
            // Null-tolerant through object.Equals: two nulls compare equal, one null compares
            // unequal, and otherwise the left operand's Equals decides.
            return Equals(left, right);
        }

        /// <summary>
        /// Inequality operator.
        /// </summary>
        public static bool operator !=([CanBeNull] UAEndpointDescriptionChecks left, [CanBeNull] UAEndpointDescriptionChecks right)
        {
            // Defined as the exact negation of ==, so the two operators cannot disagree.
            return !Equals(left, right);
        }
        #endregion

        #region Public properties
        #region UA-related

        /// <summary>
        /// Check the endpoint URL.
        /// </summary>
        [DefaultValue(DefaultCheckEndpointUrl)]
        [Description("Check the endpoint URL.")]
        public bool CheckEndpointUrl { get; set; }

        /// <summary>
        /// Check the server application description.
        /// </summary>
        [DefaultValue(DefaultCheckServerApplication)]
        [Description("Check the server application description.")]
        public bool CheckServerApplication { get; set; }

        /// <summary>
        /// Check the server certificate.
        /// </summary>
        [DefaultValue(DefaultCheckServerCertificate)]
        [Description("Check the server certificate.")]
        public bool CheckServerCertificate { get; set; }

        /// <summary>
        /// Check the security mode.
        /// </summary>
        [DefaultValue(DefaultCheckSecurityMode)]
        [Description("Check the security mode.")]
        public bool CheckSecurityMode { get; set; }

        /// <summary>
        /// Check the security policy URI.
        /// </summary>
        [DefaultValue(DefaultCheckSecurityPolicyUri)]
        [Description("Check the security policy URI.")]
        public bool CheckSecurityPolicyUri { get; set; }

        /// <summary>
        /// Check the user identity tokens.
        /// </summary>
        [DefaultValue(DefaultCheckUserIdentityTokens)]
        [Description("Check the user identity tokens.")]
        public bool CheckUserIdentityTokens { get; set; }

        /// <summary>
        /// Check the transport profile URI.
        /// </summary>
        [DefaultValue(DefaultCheckTransportProfileUri)]
        [Description("Check the transport profile URI.")]
        public bool CheckTransportProfileUri { get; set; }

        /// <summary>
        /// Enforces that the host name in the endpoint URL returned by the server must match with the domain names in the server certificate.
        /// </summary>
        [DefaultValue(DefaultRequireEndpointHostMatchCertificate)]
        [Description("Enforces that the host name in the endpoint URL returned by the server must match with the domain names in the server certificate.")]
        public bool RequireHostMatchCertificate { get; set; }

        /// <summary>
        /// Enforce that the server provides a valid server nonce.
        /// </summary>
        [Description("Enforce that the server provides a valid server nonce.")]
        [DefaultValue(DefaultRequireValidDiscoveryUrls)]
        public bool RequireValidDiscoveryUrls { get; set; }

        /// <summary>
        /// Match URLs strictly.
        /// </summary>
        [DefaultValue(DefaultUseStrictUrlMatch)]
        [Description("Match URLs strictly.")]
        public bool UseStrictUrlMatch { get; set; }
        #endregion
        #endregion

        #region Object methods and general

        #region Equals
        /// <summary>
        /// Equals.
        /// </summary>
        public override bool Equals([CanBeNull] object obj)
        {
            // Null is never equal and the same reference is always equal; both tests run before
            // the type check because obj.GetType() would fail on null.
            if (ReferenceEquals(null, obj))
                return false;
            if (ReferenceEquals(this, obj))
                return true;
            // Exact runtime-type match is required, so a subclass instance never equals a base
            // instance with the same switches; it also guarantees the cast below succeeds.
            if (obj.GetType() != GetType())
                return false;
            return MembersEqual((UAEndpointDescriptionChecks) obj);
        }
        #endregion

        #region GetHashCode
        /// <summary>
        /// GetHashCode.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                var result = 0;
                // Folds the switches into the result in a fixed order that differs from the order
                // in MembersEqual; both read the same ten values. A bool hashes to 1 or 0, so
                // all-false gives 0 and only UseStrictUrlMatch set gives 1. Only
                // RequireValidDiscoveryUrls set gives 1*397 ^ 0 = 397. unchecked lets larger
                // products wrap around.
                result = result*397 ^ CheckEndpointUrl.GetHashCode();
                result = result*397 ^ CheckSecurityMode.GetHashCode();
                result = result*397 ^ CheckSecurityPolicyUri.GetHashCode();
                result = result*397 ^ CheckServerApplication.GetHashCode();
                result = result*397 ^ CheckServerCertificate.GetHashCode();
                result = result*397 ^ CheckTransportProfileUri.GetHashCode();
                result = result*397 ^ CheckUserIdentityTokens.GetHashCode();
                result = result*397 ^ RequireHostMatchCertificate.GetHashCode();
                result = result*397 ^ RequireValidDiscoveryUrls.GetHashCode();
                result = result*397 ^ UseStrictUrlMatch.GetHashCode();
                return result;
            }
        }
        #endregion

        #region Reset
        /// <summary>
        /// Reset to default values.
        /// </summary>
        public virtual void Reset()
        {
            // Restores every switch to its default constant; the default constructor and the copy
            // constructor's null path both rely on this covering all ten.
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
        #endregion

        #region ToString

        /// <summary>
        /// String representation.
        /// </summary>
        [NotNull]
        public override string ToString()
        {
            // Returns object's default text, the type's full name, so two instances with different
            // switches print the same.
            return base.ToString();
        }
        #endregion
        #endregion

        #region Internals

        /// <summary>
        /// Recomputed from the current switches on every read, so it reflects later property
        /// changes; being internal, it stays outside the public surface of the class.
        /// </summary>
        internal EndpointDescriptionChecks ToolkitEndpointDescriptionChecks
        {
            get
            {

                // Starts from None so that an instance with every switch off yields no checks at
                // all.
                var result = EndpointDescriptionChecks.None;

                // Each true switch ORs in exactly one flag and a false switch adds nothing, so the
                // order of these tests does not affect the result.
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

                // The three Require/Use switches map to flags without the prefix:
                // RequireHostMatchCertificate to HostMatchCertificate, RequireValidDiscoveryUrls
                // to ValidDiscoveryUrls, and UseStrictUrlMatch to StrictUrlMatch.
                if (RequireHostMatchCertificate)
                    result |= EndpointDescriptionChecks.HostMatchCertificate;

                if (RequireValidDiscoveryUrls)
                    result |= EndpointDescriptionChecks.ValidDiscoveryUrls;

                if (UseStrictUrlMatch)
                    result |= EndpointDescriptionChecks.StrictUrlMatch;

                // For example, with only CheckEndpointUrl and UseStrictUrlMatch true the result is
                // EndpointUrl | StrictUrlMatch; with all ten true, every flag tested above is set.
                return result;
            }
        }

        #endregion

        #region Protected members

        /// <summary>
        /// Compare internal members for equality.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        protected bool MembersEqual([NotNull] UAEndpointDescriptionChecks other)
        {
            // Equals calls this only after excluding null and mismatched types, so the
            // precondition holds on that path; a derived class calling it directly must pass a
            // non-null instance.
            ContractUtils.RequiresNotNull(other, "other");
#pragma warning disable 162

            // The && chain stops at the first differing switch, and all ten must match for a true
            // result. It reads the same set of switches as GetHashCode, so equal instances hash
            // alike.
            return
                (
                    (CheckEndpointUrl == other.CheckEndpointUrl) &&
                    (CheckServerApplication == other.CheckServerApplication) &&
                    (CheckServerCertificate == other.CheckServerCertificate) &&
                    (CheckSecurityMode == other.CheckSecurityMode) &&
                    (CheckSecurityPolicyUri == other.CheckSecurityPolicyUri) &&
                    (CheckUserIdentityTokens == other.CheckUserIdentityTokens) &&
                    (CheckTransportProfileUri == other.CheckTransportProfileUri) &&
                    (RequireHostMatchCertificate == other.RequireHostMatchCertificate) &&
                    (RequireValidDiscoveryUrls == other.RequireValidDiscoveryUrls) &&
                    (UseStrictUrlMatch == other.UseStrictUrlMatch)
                );

#pragma warning restore 162
        }
        #endregion

        #region Private members

        /// <summary>
        /// Declares no conditions, so every combination of the ten switches is a valid state and no
        /// contract invariant is checked for this type.
        /// </summary>
        [ContractInvariantMethod]
        [UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
        private void ObjectInvariant()
        {
        }
        #endregion
    }
}
