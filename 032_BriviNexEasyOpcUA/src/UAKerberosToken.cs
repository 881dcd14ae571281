/*
 * A Kerberos user token that holds a flag and a Windows NetworkCredential and turns them into an
 * SDK UserIdentity. It does this by requesting a Kerberos token under the issuer endpoint URL
 * given in the server's user token policy. The credential is held twice: as a NetworkCredential
 * for code and binary serialization, and as a surrogate that XML serialization writes in its
 * place. Both property setters rebuild the other field, so the two stay in step. Binary
 * serialization writes and reads four named entries through GetObjectData and the protected
 * constructor. Equality compares the flag and the credential, and only between objects of the same
 * runtime type.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Globalization;
using System.IdentityModel.Selectors;
using System.IdentityModel.Tokens;
using System.Net;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Security.Principal;
using System.Xml.Serialization;

using JetBrains.Annotations;

using Opc.Ua;

using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Contracts;
using BriviNex.BaseLib.Net;
using BriviNex.BaseLib.Testing;
using NetworkCredentialSurrogate = BriviNex.BaseLib.Net.NetworkCredential2;

namespace BriviNex.EasyOpc.UA
{
    /// <summary>
    /// Defines the UA Kerberos token.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Instances(typeof(UAAnonymousToken))]
    [Instances("BriviNex.EasyOpcUAFactory.UAKerberosTokenInstances, BriviNex.EasyOpcUAFactory, Version=" + ThisAssembly.AssemblyVersion + ", Culture=neutral, PublicKeyToken=" + ThisAssembly.AssemblyKeyPublicToken)]
    [Designable]
    public class UAKerberosToken : UAUserToken, ISerializable
    {
        /// <summary>
        /// Defaults to a custom credential flag of true and to the credentials of the current
        /// security context from CredentialCache.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UAKerberosToken()
            : this(UAKerberosToken.DefaultCustomNetworkCredential, UAKerberosToken.DefaultNetworkCredential)
        {
        }

        /// <summary>
        /// Assigns through the property setters, so the surrogate is built here as well and the
        /// invariant holds from the start.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UAKerberosToken(bool customNetworkCredential, [NotNull] NetworkCredential networkCredential)
        {
            ContractUtils.RequiresNotNull(networkCredential, "networkCredential");

            CustomNetworkCredential = customNetworkCredential;
            NetworkCredential = networkCredential;
        }

        /// <summary>
        /// Builds a new NetworkCredential from the source's user name, password and domain, so the
        /// copy does not share the source's credential object.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public UAKerberosToken([NotNull] UAKerberosToken kerberosToken)
            : this(
            kerberosToken.CustomNetworkCredential,
            new NetworkCredential(
                kerberosToken.NetworkCredential.UserName,
                kerberosToken.NetworkCredential.Password,
                kerberosToken.NetworkCredential.Domain))
        {
            ContractUtils.RequiresNotNull(kerberosToken, "kerberosToken");
        }

        /// <summary>
        /// Chains to the default constructor first, so both fields are non-null before the stored
        /// values replace them. The entry names must match those written by GetObjectData.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        protected UAKerberosToken([NotNull] SerializationInfo info, StreamingContext context)
            : this()
        {
            ContractUtils.RequiresNotNull(info, "info");

            CustomNetworkCredential = info.GetBoolean("CustomNetworkCredential");
            NetworkCredential = new NetworkCredential(
                info.GetString("NetworkCredential.UserName"),
                info.GetString("NetworkCredential.Password"),
                info.GetString("NetworkCredential.Domain"));
        }

        /// <summary>
        /// Performs an equality comparison.
        /// </summary>
        /// <param name="left">Left-hand-side argument.</param>
        /// <param name="right">Right-hand-side argument.</param>
        /// <returns>Whether the arguments are equal.</returns>
        public static bool operator ==([CanBeNull] UAKerberosToken left, [CanBeNull] UAKerberosToken right)
        {
            // Static object.Equals returns true when both are null and false when only one is
            // null; otherwise it calls the Equals override.
            return Equals(left, right);
        }

        /// <summary>
        /// Performs an inequality comparison.
        /// </summary>
        /// <param name="left">Left-hand-side argument.</param>
        /// <param name="right">Right-hand-side argument.</param>
        /// <returns>Whether the arguments are not equal.</returns>
        public static bool operator !=([CanBeNull] UAKerberosToken left, [CanBeNull] UAKerberosToken right)
        {
            return !Equals(left, right);
        }

        /// <summary>
        /// Credentials of the current security context, used by the default constructor and by
        /// ResetNetworkCredential.
        /// </summary>
        [NotNull]
        private static NetworkCredential DefaultNetworkCredential
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<NetworkCredential>();

                return CredentialCache.DefaultNetworkCredentials;
            }
        }

        [NotNull]
        private static string MakeUserString([NotNull] string domain, [NotNull] string userName)
        {
            ContractUtils.RequiresNotNull(domain, "domain");
            ContractUtils.RequiresNotNull(userName, "userName");
            ContractUtils.EnsuresNotNullResult<string>();

            // Uses the invariant culture so the text does not depend on the current locale.
            return (domain.Length > 0) ? String.Format(CultureInfo.InvariantCulture, "{0}\\{1}", domain, userName)
                : userName;
        }

        /// <summary>
        /// Determines whether a client identity specified by NetworkCredential will be used to impersonate the client.
        /// </summary>
        [DefaultValue(true)]
        [RefreshProperties(RefreshProperties.All)]
        [Description("Determines whether a client identity specified by NetworkCredential will be used to impersonate the client.")]
        public bool CustomNetworkCredential { get; set; }

        /// <summary>
        /// Determines whether the user token is (sufficiently) configured.
        /// </summary>
        /// <seealso cref="NetworkCredential"/>
        [DefaultValue(false)]
        [Browsable(false)]
        [Category(BriviNex.EasyOpc.UA.Category.Classification)]
        public bool IsConfigured
        {
            get
            {
                // Apart from this contract check on UserName, the getter always yields true.
                Contract.Requires<ArgumentException>(NetworkCredential.UserName != null, "The UserName is not specified in the NetworkCredential.");

                return true;
            }
        }

        /// <summary>
        /// The identity of the security token.
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [XmlIgnore]
        [NotNull]
        [RefreshProperties(RefreshProperties.All)]
        [Description("The identity of the security token.")]
        public NetworkCredential NetworkCredential
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<NetworkCredential>();

                return _networkCredential;
            }
            // Keeps the surrogate that XML serialization writes in step with the credential.
            set
            {
                ContractUtils.RequiresNotNull(value, "value");

                _networkCredential = value;
                // The surrogate is built from the three string values. Edits made later to the
                // credential object itself reach the surrogate only when this property is assigned
                // again.
                _networkCredentialSurrogate = new NetworkCredentialSurrogate(value.UserName, value.Password, value.Domain);
            }
        }

        /// <summary>
        /// <see cref="NetworkCredentialSurrogate"/>
        /// </summary>
        [Browsable(false)]
        [XmlElement("NetworkCredential")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [CLSCompliant(false)]
        [NotNull]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public NetworkCredentialSurrogate NetworkCredentialSurrogate
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<NetworkCredentialSurrogate>();

                return _networkCredentialSurrogate;
            }
            set
            {
                ContractUtils.RequiresNotNull(value, "value");

                _networkCredentialSurrogate = value;
                // This is the reverse direction, taken when XML deserialization sets the surrogate
                // element; the credential comes from the surrogate's explicit conversion.
                _networkCredential = (NetworkCredential)value;
            }
        }

        /// <summary>
        /// Determines whether the specified <see cref="T:System.Object"/> is equal to the current <see cref="T:System.Object"/>.
        /// </summary>
        /// <returns>
        /// true if the specified <see cref="T:System.Object"/> is equal to the current <see cref="T:System.Object"/>; otherwise, false.
        /// </returns>
        /// <param name="obj">The <see cref="T:System.Object"/> to compare with the current <see cref="T:System.Object"/>. </param>
        /// <filterpriority>2</filterpriority>
        public override bool Equals([CanBeNull] object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }
            if (ReferenceEquals(this, obj))
            {
                return true;
            }
            // Exact runtime type match is required, so a derived-class instance never equals a
            // base-class instance, even with equal members.
            if (obj.GetType() != GetType())
            {
                return false;
            }
            return MembersEqual((UAKerberosToken) obj);
        }

        /// <summary>
        /// Serves as a hash function for a particular type. 
        /// </summary>
        /// <returns>
        /// A hash code for the object.
        /// </returns>
        public override int GetHashCode()
        {
            // Combines the base hash with the flag and the credential, using a multiply-by-397 and
            // XOR step for each field.
            int result = base.GetHashCode();
            result = (result * 397) ^ CustomNetworkCredential.GetHashCode();
            result = (result * 397) ^ NetworkCredential.GetHashCode();
            return result;
        }

        /// <summary>
        /// Returns a string representing the object.
        /// </summary>
        /// <returns>
        /// A string that represents the current object.
        /// </returns>
        /// <filterpriority>2</filterpriority>
        [NotNull]
        public override string ToString()
        {
            if (!IsConfigured)
            {
                return "NotConfigured";
            }
            return CustomNetworkCredential
                ? String.Format(
                    CultureInfo.CurrentCulture,
                    "\"{0}\"",
                    MakeUserString(NetworkCredential.Domain ?? "", NetworkCredential.UserName ?? ""))
                : "CurrentUser";
        }

        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected bool MembersEqual([NotNull] UAKerberosToken other)
        {
            ContractUtils.RequiresNotNull(other, "other");

            // Compares the credential with static object.Equals, so two null credentials count as
            // equal.
            return 
                CustomNetworkCredential == other.CustomNetworkCredential 
                && Equals(NetworkCredential, other.NetworkCredential);
        }

        /// <summary>
        /// Restores the default credential through the setter, so the surrogate is rebuilt as well.
        /// </summary>
        protected void ResetNetworkCredential()
        {
            NetworkCredential = DefaultNetworkCredential;
        }

        /// <summary>
        /// Designer hook: the credential is written only when at least one of domain, user name or
        /// password is non-empty.
        /// </summary>
        /// <summary>
        /// Whether no credential is given (domain, user name and password all empty).
        /// </summary>
        public override bool IsNull
        {
            // True exactly when domain, user name and password are all null or empty.
            get { return !ShouldSerializeNetworkCredential(); }
        }

        protected bool ShouldSerializeNetworkCredential()
        {
            // String.IsNullOrEmpty treats null and "" alike for each of the three parts.
            return !String.IsNullOrEmpty(NetworkCredential.Domain)
                   || !String.IsNullOrEmpty(NetworkCredential.UserName)
                   || !String.IsNullOrEmpty(NetworkCredential.Password);
        }

        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public virtual void GetObjectData([NotNull] SerializationInfo info, StreamingContext context)
        {
            info.AddValue("CustomNetworkCredential", CustomNetworkCredential);
            info.AddValue("NetworkCredential.Domain", NetworkCredential.Domain);
            info.AddValue("NetworkCredential.UserName", NetworkCredential.UserName);
            info.AddValue("NetworkCredential.Password", NetworkCredential.Password);
        }

        [NotNull]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        internal override UserIdentity MakeSdkUserIdentity([NotNull] EndpointDescription sdkEndpointDescription, [NotNull] UserTokenPolicy sdkUserTokenPolicy)
        {
            if (!IsConfigured)
            {
                throw new InvalidOperationException(Resource1.UAKerberosToken_MakeSdkUserIdentity_NotConfigured);
            }

            // The policy must name an issuer endpoint; without one the method throws
            // ArgumentException before any Kerberos request is made.
            string issuerEndpointUrl = sdkUserTokenPolicy.IssuerEndpointUrl;
            if (issuerEndpointUrl == null)
            {
                throw new ArgumentException(Resource1.UAKerberosToken_MakeSdkUserIdentity_IssuerEndpointUrl_Null);
            }
            // The issuer endpoint URL is passed as the provider's service principal name. Only
            // when the flag is set is the stored credential given to the provider; otherwise it is
            // built without an explicit credential.
            KerberosSecurityTokenProvider tokenProvider = 
                CustomNetworkCredential 
                ? new KerberosSecurityTokenProvider(
                    issuerEndpointUrl,
                    TokenImpersonationLevel.Impersonation,
                    NetworkCredential)
                : new KerberosSecurityTokenProvider(
                    issuerEndpointUrl,
                    TokenImpersonationLevel.Impersonation);
            // Waits up to new TimeSpan(0, 1, 0), which is one minute, for the token. The result is
            // cast to the Kerberos requestor token type that UserIdentity takes.
            KerberosRequestorSecurityToken securityToken = (KerberosRequestorSecurityToken)
                tokenProvider.GetToken(new TimeSpan(0, 1, 0));
            return new UserIdentity(securityToken);
        }

        [ContractInvariantMethod]
        [UsedImplicitly]
        private void ObjectInvariant()
        {
            // Both fields stay non-null because every constructor and both setters assign them
            // together.
            Contract.Invariant(_networkCredential != null);
            Contract.Invariant(_networkCredentialSurrogate != null);
        }

        /// <summary>
        /// Matches the DefaultValue(true) on CustomNetworkCredential and is used by the
        /// parameterless constructor.
        /// </summary>
        public const bool DefaultCustomNetworkCredential = true;

        /// <summary>
        /// Left out of field-based serialization; binary serialization of the credential goes
        /// through GetObjectData instead.
        /// </summary>
        [NonSerialized]
        [NotNull]
        private NetworkCredential _networkCredential;

        [NonSerialized]
        [NotNull]
        private NetworkCredentialSurrogate _networkCredentialSurrogate;
    }
}
