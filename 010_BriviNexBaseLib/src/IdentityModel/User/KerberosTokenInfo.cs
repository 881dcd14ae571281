using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.IdentityModel.Selectors;
using System.Net;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Principal;
using System.Threading;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Security;
using BriviNex.BaseLib.Testing;

namespace BriviNex.BaseLib.IdentityModel.User
{
    // Value type: equality and hashing depend only on NetworkSecurity, compared through its ==
    // operator.
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [ClassInterface(ClassInterfaceType.None)]
    [CLSCompliant(false)]
    [ComDefaultInterface(typeof(_KerberosTokenInfo))]
    [ComVisible(true)]
    [Description("A Kerberos (issued) token info.")]
    [Designable]
    [Guid("8D78F8AD-55CD-418A-B0D9-1F0F563181CD")]
    [Instances("BriviNex.BaseLibFactory.IdentityModel.User.KerberosTokenInfoInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Instances(typeof(AnonymousTokenInfo))]
    [SecuritySafeCritical]
    [SuppressMessage("Microsoft.Interoperability", "CA1405:ComVisibleTypeBaseTypesShouldBeComVisible")]
    [Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]

    public class KerberosTokenInfo : TokenInfo, _KerberosTokenInfo, INotifyPropertyChanged
    {
        /// <summary>
        ///    A default standard name of an instance.
        /// </summary>

        public const String DefaultStandardName = "NotConfigured";

        // Not serialized so that subscribers are not dragged into a serialized graph. After
        // deserialization the field starts as null, which OnPropertyChanged tolerates.
        [NonSerialized]
        private PropertyChangedEventHandler _propertyChanged;

        /// <summary>
        ///    Implementation of the <see cref="NetworkSecurity"/> property.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [NotNull]
        private NetworkSecurity _networkSecurity;

        /// <summary>
        ///    Initializes a new instance.
        /// </summary>

        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public KerberosTokenInfo()
            : this(DefaultNetworkSecurity)
            // (The responsibility of correct operation is assumed by the overridden property getters and setters.)
        {
        }

        /// <summary>
        ///    Initializes a new instance using the specified values.
        /// </summary>
        /// <param name="networkSecurity">A <see cref="NetworkSecurity"/> instance to use.</param>
        /// <exception cref="ArgumentNullException">
        ///    <para><paramref name="networkSecurity"/> is <b>null</b>.</para>
        /// </exception>

        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public KerberosTokenInfo([NotNull] NetworkSecurity networkSecurity)
            // (The responsibility of correct operation is assumed by the overridden property getters and setters.)
        {
            // Code Contracts
            ContractUtils.RequiresNotNull(networkSecurity, "networkSecurity");

            // Goes through the setter, so the field is never left null when the invariant is
            // checked.
            NetworkSecurity = networkSecurity;
        }

        /// <summary>
        ///    Initializes a new instance using an existing instance.
        /// </summary>
        /// <param name="kerberosTokenInfo">Existing instance to use.</param>
        /// <exception cref="ArgumentNullException">
        ///    <para><paramref name="kerberosTokenInfo"/> is <b>null</b>.</para>
        /// </exception>

        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public KerberosTokenInfo([NotNull] KerberosTokenInfo kerberosTokenInfo)
            : this(new NetworkSecurity(kerberosTokenInfo.NetworkSecurity))
            // (The responsibility of correct operation is assumed by the overridden property getters and setters.)
        {
            // Code Contracts
            ContractUtils.RequiresNotNull(kerberosTokenInfo, "kerberosTokenInfo");
        }

        /// <summary>
        ///    Returns a default value of the <see cref="NetworkSecurity"/> property.
        /// </summary>
        /// <value>
        ///    A <see cref="NetworkSecurity"/> instance representing the default network security.
        /// </value>

        [NotNull]
        public static NetworkSecurity DefaultNetworkSecurity
        {
            // A new instance is created without explicit credentials and falls back to the current
            // thread's identity, read when the instance is created.
            get
            {
                ContractUtils.EnsuresNotNullResult<NetworkSecurity>();

                // The identity is read on every access. Instances built on different threads or
                // under impersonation can therefore get different values.
                return NetworkSecurity.CurrentThreadIdentity;
            }
        }

        /// <summary>
        ///    Returns an instance, which represents a not configured Kerberos token.
        /// </summary>
        /// <value>
        ///    A <see cref="KerberosTokenInfo"/> instance, which represents a not configured Kerberos token.
        /// </value>

        [NotNull]
        public static KerberosTokenInfo NotConfigured
        {
            // A default instance is treated as not configured, which relies on
            // CurrentThreadIdentity reporting IsConfigured as false.
            get
            {
                ContractUtils.EnsuresNotNullResult<KerberosTokenInfo>();

                // Every read builds a new instance, so mutating the result affects no one else.
                return new KerberosTokenInfo();
            }
        }

        /// <summary>
        ///    Implements the operator ==.
        /// </summary>
        /// <param name="left">Object to the left of the operator.</param>
        /// <param name="right">Object to the right of the operator.</param>
        /// <returns>
        ///    True, if the parameters ire equivalent, false otherwise.
        /// </returns>

        public static bool operator ==([CanBeNull] KerberosTokenInfo left, [CanBeNull] KerberosTokenInfo right)
        {
            // This calls static object.Equals, so a null operand on either side is handled before
            // the Equals override runs.
            return Equals(left, right);
        }

        /// <summary>
        ///    Implements the operator !=.
        /// </summary>
        /// <param name="left">Object to the left of the operator.</param>
        /// <param name="right">Object to the right of the operator.</param>
        /// <returns>
        ///    True, if the parameters are not equivalent, false if they are equivalent.
        /// </returns>

        public static bool operator !=([CanBeNull] KerberosTokenInfo left, [CanBeNull] KerberosTokenInfo right)
        {
            // Defined as the exact negation of ==, so the two operators cannot disagree.
            return !Equals(left, right);
        }

        /// <summary>
        ///    Indicates whether Kerberos token is configured.
        /// </summary>
        /// <value>
        ///    <b>true</b> if Kerberos token is configured,
        ///    <b>false</b> otherwise.
        /// </value>
        /// <remarks>
        ///    For a configured Kerberos token, the network security must not indicate the null token
        ///    nor no authorization (that is, the default current user's security).
        /// </remarks>

        [Description("Determines whether Kerberos token is (sufficiently) configured.")]
        [DefaultValue(false)]
        [Category("Classification")]
        [Browsable(false)]
        public Boolean IsConfigured
        {
            // Delegates entirely to NetworkSecurity, so changing NetworkSecurity changes this. No
            // separate change event fires for IsConfigured.
            get { return NetworkSecurity.IsConfigured; }
        }

        /// <summary>
        ///    Indicates whether this instance represents a null token.
        /// </summary>
        /// <value>
        ///    <b>false</b> if the current instance is configured with network security,
        ///    <b>true</b> if the current instance is not configured with network security.
        /// </value>

        [Description("Determines whether this Kerberos token is a null token.")]
        [DefaultValue(true)]
        [Category("Classification")]
        [Browsable(false)]
        public Boolean IsNull
        {
            // Also delegates to NetworkSecurity. It can differ from !IsConfigured, because
            // IsApplicable and CreateSecurityTokenProvider test different flags.
            get { return NetworkSecurity.IsNull; }
        }

        /// <summary>
        ///    Security settings representing the identity of the token.
        /// </summary>
        [SuppressMessage("BriviNex.Contracts", "CX5110:ImplementedPropertyNotNullRequiresEnsures")]

        [PropertyBehavior(true)]
        [SuppressMessage("BriviNex.Contracts", "CX5111:PropertiesImplementedFromShouldNotHaveInvariant")]
        [ValidValues("BriviNex.BaseLibFactory.Security.NetworkSecurityInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [ValidValues(typeof(NetworkSecurity))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Description("Security settings representing the identity of the token.")]
        [InvalidValue(null, typeof(ArgumentNullException))]
        public NetworkSecurity NetworkSecurity
        {
            // Never null once constructed, because every constructor assigns through the setter
            // after a not-null contract.
            get { return _networkSecurity; }
            // This path is not null-checked at run time. The ObjectInvariant and the InvalidValue
            // attribute are what express the not-null rule.
            set
            {
                // Compares by reference, so assigning an equal but distinct instance still raises
                // PropertyChanged. Only the same instance is skipped.
                if (ReferenceEquals(value, _networkSecurity)) return;
                _networkSecurity = value;
                OnPropertyChanged("NetworkSecurity");
            }
        }

        /// <summary>
        ///    Returns the URI of a token profile of this instance.
        /// </summary>
        [DefaultValue("http://docs.oasis-open.org/wss/oasis-wss-kerberos-token-profile-1.1")]
        public override String TokenProfile { get { return "http://docs.oasis-open.org/wss/oasis-wss-kerberos-token-profile-1.1"; } }

        /// <summary>
        ///    Creates a security token manager (a client-side factory producing a security token serializer
        ///    and a security token authenticator.
        /// </summary>
        /// <param name="tokenInfoPolicy">Policy to use.</param>
        /// <returns>
        ///    A security token manager.
        /// </returns>

        [SecuritySafeCritical]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires", MessageId = "0#")]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [CLSCompliant(false)]
        public override SecurityTokenProvider CreateSecurityTokenProvider(TokenInfoPolicy tokenInfoPolicy)
        {
            // This check must come before reading the policy. A not-configured instance throws
            // InvalidOperationException even when the policy is null.
            if (!IsConfigured)
                throw new InvalidOperationException(Resource1.KerberosTokenInfo_CreateSecurityTokenProvider_NotConfigured);

            // There is no null check on the policy. A null policy here throws
            // NullReferenceException, not ArgumentNullException.
            string servicePrincipalName = tokenInfoPolicy.ServicePrincipalName;
            KerberosSecurityTokenProvider result;

            // Explicit credentials are passed only when flagged as custom. Otherwise the provider
            // uses the process or thread's default credentials.
            if (NetworkSecurity.CustomNetworkCredential)
            {
                // Impersonation level allows the service to act as the client locally, but not to
                // delegate further.
                result = new KerberosSecurityTokenProvider(servicePrincipalName,
                    TokenImpersonationLevel.Impersonation, (NetworkCredential)NetworkSecurity.NetworkCredential);
            }
            else
            {
                result = new KerberosSecurityTokenProvider(servicePrincipalName,
                    TokenImpersonationLevel.Impersonation);
            }
            return result;
        }

        /// <summary>
        ///    Determines whether this instance equals a specified comparand.
        /// </summary>
        /// <param name="obj">
        ///    The comparand: object to compare this instance with.
        /// </param>
        /// <returns>
        ///    True, if this instance equals the comparand, false if it does not.
        /// </returns>
        /// <remarks>
        ///    Two instance compare equal if all their members compare equal.
        /// </remarks>

        public override Boolean Equals([CanBeNull] Object obj)
        {
            // The null check must come first so that obj.GetType() cannot throw.
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // An exact type match is required, which keeps Equals symmetric across subclasses.
            if (obj.GetType() != GetType()) return false;
            return MembersEqual((KerberosTokenInfo)obj);
        }

        /// <summary>
        ///    Returns a hash code for this instance.
        /// </summary>
        /// <returns>
        ///    A suitable 32 bit hash code that is likely to be different for non-equivalent instances.
        /// </returns>
        /// <remarks>
        ///    When left and right are equivalent, left.GetHashCode() == right.GetHashCode() is guaranteed.
        /// </remarks>

        public override Int32 GetHashCode()
        {
            // Seed-and-multiply pattern with one field. With hashCode 0, the result equals
            // NetworkSecurity.GetHashCode(). It stays consistent with Equals only if
            // NetworkSecurity hashes consistently with its ==.
            unchecked
            {
                int hashCode = 0;
                // The multiply by 397 has no effect while there is a single field. It is there so
                // that more fields can be mixed in later by repeating this line.
                hashCode = (hashCode * 397) ^ NetworkSecurity.GetHashCode();
                return hashCode;
            }
        }

        /// <summary>
        ///    Determines whether this instance is applicable, given the specified context.
        /// </summary>
        /// <param name="tokenInfoPolicy">A policy to use.</param>
        /// <returns>
        ///    <b>true</b>, if this instance is applicable, given the specified context,
        ///    <b>false</b>, if this instance is not applicable in the specified context.
        /// </returns>

        public override bool IsApplicable(TokenInfoPolicy tokenInfoPolicy)
        {
            // The base runs first to reject a null policy. This tests IsNull, not IsConfigured, so
            // an instance can be applicable yet still throw from CreateSecurityTokenProvider.
            return base.IsApplicable(tokenInfoPolicy) && !IsNull;
        }

        /// <summary>
        ///    Returns the display string that represents the current object.
        /// </summary>
        /// <returns>
        ///    The display string that represents the current object.
        /// </returns>

        public override string ToString()
        {
            // Not-configured instances show the standard name "NotConfigured", the same as
            // GetDefaultStandardName.
            if (!IsConfigured)
                return DefaultStandardName;
            // Relies on NetworkSecurity.ToString for the detail text.
            return "NetworkSecurity=" + NetworkSecurity;
        }

        /// <summary>
        ///    Occurs when a property value changes.
        /// </summary>

        [Description("Occurs when a property value changes.")]
        public event PropertyChangedEventHandler PropertyChanged
        {
            // Lock-free add: the list is rebuilt and published with CompareExchange, retrying if
            // another thread swapped it in between. No handler is lost under concurrent
            // subscription.
            add
            {
                PropertyChangedEventHandler current = _propertyChanged;
                PropertyChangedEventHandler previous;
                do
                {
                    previous = current;
                    // Delegate.Combine returns a new list and accepts a null on either side, so
                    // the first subscriber and a null value both work.
                    var combined = (PropertyChangedEventHandler)Delegate.Combine(previous, value);
                    current = Interlocked.CompareExchange(ref _propertyChanged, combined, previous);
                } while (!ReferenceEquals(current, previous));
            }
            // The remove path has the same retry loop. Removing a handler that is not subscribed
            // leaves the list unchanged and the loop ends after one pass.
            remove
            {
                PropertyChangedEventHandler current = _propertyChanged;
                PropertyChangedEventHandler previous;
                do
                {
                    previous = current;
                    var removed = (PropertyChangedEventHandler)Delegate.Remove(previous, value);
                    current = Interlocked.CompareExchange(ref _propertyChanged, removed, previous);
                } while (!ReferenceEquals(current, previous));
            }
        }

        #region Explicitly declaring the _KerberosTokenInfo interface

        String _KerberosTokenInfo.DisplayString
        {
            get { return ToString(); }
        }

        // Forwards to the base through _Parameters, so COM and .NET callers see one standard name.
        String _KerberosTokenInfo.StandardName
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<string>();

                // Casting to _Parameters selects the base's explicit implementation, so this does
                // not recurse.
                return ((_Parameters)this).StandardName;
            }
            set { ((_Parameters)this).StandardName = value; }
        }

        #endregion


        /// <summary>
        ///    Returns the default standard name of an instance.
        /// </summary>
        /// <returns>
        ///    The default standard name of an instance.
        /// </returns>

        protected override string GetDefaultStandardName()
        {
            // "NotConfigured" is the name for the default state, where DefaultNetworkSecurity is
            // expected to be unconfigured.
            return DefaultStandardName;
        }


        /// <summary>
        ///    Determines whether the members of this instance equals the members of the specified
        ///    instance as value types.
        /// </summary>
        /// <param name="other">
        ///    The instance to compare this instance members with.
        /// </param>
        /// <returns>
        ///    True, if the members of this instance equals the members of the comparand, false if they do not.
        /// </returns>

        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected Boolean MembersEqual([NotNull] KerberosTokenInfo other)
        {
            // Equals only calls this after a type and null check, but as a protected member it can
            // be called directly, so the check stays.
            ContractUtils.RequiresNotNull(other, "other");

            // Uses NetworkSecurity's == operator, so equality is by that type's value semantics,
            // not by reference.
            return NetworkSecurity == other.NetworkSecurity;
        }

        /// <summary>
        ///    Raises the <see cref="PropertyChanged"/> event.
        /// </summary>
        /// <param name="propertyName">The name of the property that has changed.</param>
        [SuppressMessage("Microsoft.Design", "CA1026:DefaultParametersShouldNotBeUsed")]

        protected virtual void OnPropertyChanged([CallerMemberName][CanBeNull] string propertyName = null)
        {
            // A local copy is taken so that a concurrent unsubscribe between the null test and the
            // call cannot null the handler mid-raise.
            PropertyChangedEventHandler l_propertyChanged = _propertyChanged;
            if (l_propertyChanged == null) return;
            l_propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        ///    Resets the <see cref="NetworkSecurity"/> property to the default state.
        /// </summary>

        protected void ResetNetworkSecurity()
        {
            // Reassigns a freshly read thread identity. The setter compares by reference, so this
            // always raises PropertyChanged.
            NetworkSecurity = DefaultNetworkSecurity;
        }

        /// <summary>
        ///    Serialization helper.
        /// </summary>
        /// <returns>
        ///    True if the property value needs to be serialized, false otherwise.
        /// </returns>

        protected Boolean ShouldSerializeNetworkSecurity()
        {
            // Relies on NetworkSecurity's != operator. Comparing by reference would mark every
            // instance for serialization, since each read builds a new default.
            return NetworkSecurity != DefaultNetworkSecurity;
        }

        [ContractInvariantMethod]
        [UsedImplicitly]
        private void ObjectInvariant()
        {
            // The setter has no run-time null check, so this invariant is where a null assignment
            // is caught in contract-checked builds.
            Contract.Invariant(_networkSecurity != null);
        }

        // Gives COM clients the runtime type through the default interface.
        Type _KerberosTokenInfo.GetType()
        {
            return GetType();
        }
    }
}
