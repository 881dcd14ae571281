/*
 * Holds a client's network identity as a flag that chooses between an explicit credential and the
 * current user, plus a NetworkCredential2, and keeps the two consistent through construction,
 * copying, equality, display text and serialization. Every public constructor funnels into the
 * (bool, NetworkCredential2) constructor. That constructor stores the flag and assigns the
 * credential through the property setter, so the object subscribes to the credential's
 * PropertyChanged. A change to the flag or to the credential's own properties then surfaces as
 * this object's PropertyChanged. Binary serialization goes through GetObjectData and the protected
 * serialization constructor, which must agree on four keys. The CODE_ANALYSIS and CONTRACTS_FULL
 * symbols keep the SuppressMessage attributes and the Contract calls in the build, because both
 * are conditional on them.
 */
#define CODE_ANALYSIS
#define CONTRACTS_FULL

namespace BriviNex.BaseLib.Security
{
	#region Using Directives

using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Security;

using JetBrains.Annotations;

using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Net;
using BriviNex.BaseLib.Testing;

	#endregion Using Directives




    [Serializable]
    [ClassInterface(ClassInterfaceType.None)]
    [Description("Security settings based on a network credential information.")]
    [CLSCompliant(true)]
    [ComDefaultInterface(typeof(_NetworkSecurity))]
    [ComVisible(true)]
    [Designable]
    [Guid("BEF2D6B7-4073-4590-AAAB-1072FAC8B015")]
    [SuppressMessage("BriviNex.Interoperability", "CX1428:MaximumOneNewComVisibleInterface")]
    [TypeConverter(typeof(NetworkSecurityConverter))]
    [Instances(typeof(NetworkSecurity))]
    [Instances("BriviNex.BaseLibFactory.Security.NetworkSecurityInstances, BriviNex.BaseLibFactory, "
        + "Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [SecuritySafeCritical]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public partial class NetworkSecurity : _NetworkSecurity, INotifyPropertyChanged, ISerializable
    {
        // Defaults to an explicit credential that is still empty, the same state NotConfigured
        // returns; DefaultNetworkCredential hands out a fresh credential object, so instances
        // never share one.
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public NetworkSecurity()
            : this(true, DefaultNetworkCredential)
        {
        }

        // With false the object reports IsCurrentUser and carries an empty credential.
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public NetworkSecurity(
            bool customNetworkCredential)
            : this(customNetworkCredential, DefaultNetworkCredential)
        {
        }

        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public NetworkSecurity(
            bool customNetworkCredential,
            [NotNull] NetworkCredential2 networkCredential
            )
        {
            // The null check has to come before the setter below, because the setter subscribes to
            // the credential's event.
            ContractUtils.RequiresNotNull(networkCredential, "networkCredential");
            _customNetworkCredential = customNetworkCredential;
            // Assigning through the property rather than the field wires up the change
            // subscription; the field starts null, so the setter has no old handler to remove.
            NetworkCredential = networkCredential;
        }

        // Copies the three credential strings into a new NetworkCredential2, so later edits to,
        // and events from, the source's credential do not reach the copy.
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public NetworkSecurity(
            [NotNull] NetworkSecurity networkSecurity)
            : this(
                networkSecurity.CustomNetworkCredential,
                new NetworkCredential2(
                networkSecurity.NetworkCredential.UserName,
                networkSecurity.NetworkCredential.Password,
                networkSecurity.NetworkCredential.Domain)
                )
        {
            ContractUtils.RequiresNotNull(networkSecurity, "networkSecurity");
        }

        // Both string constructors always set the flag to true; NetworkSecurityConverter names
        // them when it generates designer code for explicit credentials.
        public NetworkSecurity(
            [NotNull] String userName,
            [NotNull] String password)
            : this(true, new NetworkCredential2(userName, password))
        {
            ContractUtils.RequiresNotNull(userName, "userName");
            ContractUtils.RequiresNotNull(password, "password");
        }

        public NetworkSecurity(
            [NotNull] String userName,
            [NotNull] String password,
            [NotNull] String domain)
            : this(true, new NetworkCredential2(userName, password, domain))
        {
            ContractUtils.RequiresNotNull(userName, "userName");
            ContractUtils.RequiresNotNull(password, "password");
            ContractUtils.RequiresNotNull(domain, "domain");
        }

        // Runs the default constructor first so a credential is subscribed and the invariant
        // holds, then writes the flag field directly, which raises no PropertyChanged, and
        // replaces the credential.
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        protected NetworkSecurity(
            [NotNull] SerializationInfo info,
            StreamingContext context)
            : this()
        {
            ContractUtils.RequiresNotNull(info, "info");
            // Read back under the keys GetObjectData writes.
            _customNetworkCredential = info.GetBoolean("CustomNetworkCredential");
            // ?? substitutes an empty string for a stored null, e.g. a credential written with a
            // null Domain comes back with Domain "".
            NetworkCredential = new NetworkCredential2(
                info.GetString("NetworkCredential.UserName") ?? "",
                info.GetString("NetworkCredential.Password") ?? "",
                info.GetString("NetworkCredential.Domain") ?? "");
        }


        [NotNull]
        public static NetworkSecurity NotConfigured
        {
            get
            {
                // Each read builds a new object, so a caller can modify the result without
                // affecting later reads.
                ContractUtils.EnsuresNotNullResult<NetworkSecurity>();
                // A custom credential with no user name is not configured.
                return new NetworkSecurity(true, DefaultNetworkCredential);
            }
        }

        public static bool operator ==([CanBeNull] NetworkSecurity left, [CanBeNull] NetworkSecurity right)
        {
            // Object.Equals treats two nulls as equal and a single null as unequal before calling
            // the virtual Equals, so neither operator throws on null operands.
            return Object.Equals(left, right);
        }

        public static bool operator !=([CanBeNull] NetworkSecurity left, [CanBeNull] NetworkSecurity right)
        {
            return !Object.Equals(left, right);
        }

    	#region Protected Class Properties

        // A new empty credential on every read; sharing one instance would let a change made
        // through one NetworkSecurity alter another.
        [NotNull]
        protected static NetworkCredential2 DefaultNetworkCredential
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<NetworkCredential2>();
                return new NetworkCredential2();
            }
        }
    
    	#endregion Protected Class Properties
    

        #region Private Class Methods

        [NotNull]
        private static string MakeUserString([NotNull] string domain, [NotNull] string userName)
        {
            ContractUtils.RequiresNotNull(domain, "domain");
            ContractUtils.RequiresNotNull(userName, "userName");
            ContractUtils.EnsuresNotNullResult<string>();
            return (domain.Length == 0) ? userName : domain + @"\" + userName;
        }

        #endregion Private Class Methods


        [PropertyBehavior(true)]
        [ValidValue(true)]
		[ValidValue(false)]
		[Description("Determines whether a client identity specified by NetworkCredential will be used to impersonate the client.")]
		[DefaultValue(true)]
		[RefreshProperties(RefreshProperties.All)]
        [SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard",
            MessageId = "CheckSpelling_NetworkCredential")]
		public bool CustomNetworkCredential
		{
			get { return _customNetworkCredential; }
			set
			{
                // The early return means setting the same value raises no event; CallerMemberName
                // in OnPropertyChanged reports the name CustomNetworkCredential.
                if (value == _customNetworkCredential)
                    return;
				_customNetworkCredential = value;
                OnPropertyChanged();
			}
		}

		// Has no storage of its own and is always the negation of CustomNetworkCredential.
		[PropertyBehavior(true)]
		[Description("Determines whether this network security determines a current user.")]
		[Category("Classification")]
		[DefaultValue(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool IsCurrentUser
		{
			get { return !CustomNetworkCredential; }
			// Routing through CustomNetworkCredential means the event is raised with the name
			// CustomNetworkCredential, not IsCurrentUser.
			set { CustomNetworkCredential = !value; }
		}

		[SuppressMessage("BriviNex.VSI", "CX5203:PublicPropertiesDesignable")]
		[Description("The identity of the security token.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[RefreshProperties(RefreshProperties.All)]
		[PropertyBehavior(true)]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
		[InvalidValue(null, typeof(ArgumentNullException))]
        public NetworkCredential2 NetworkCredential
		{
			get { return _networkCredential; }
			set
			{
                // The setter only moves the event subscription; replacing the credential raises no
                // PropertyChanged of its own.
                if (ReferenceEquals(value, _networkCredential))
                    return;
				if (_networkCredential != null)
				{
                    // Detaching from the old credential stops it from raising events on this
                    // object after it has been replaced.
                    _networkCredential.PropertyChanged -= NetworkCredentialOnPropertyChanged;
				}
				_networkCredential = value;
                _networkCredential.PropertyChanged += NetworkCredentialOnPropertyChanged;
			}
		}



        public override bool Equals(Object obj)
        {
            if (ReferenceEquals(null, obj))
                return false;
            if (ReferenceEquals(this, obj))
                return true;
            // Requires an exact runtime type match, so a derived-class instance never equals a
            // plain NetworkSecurity even when its members match.
            if (obj.GetType() != GetType())
                return false;
            return MembersEqual((NetworkSecurity)obj);
        }

        public override int GetHashCode()
        {
            // Combines the two hashes with multiplier 397, e.g. flag true (hash 1) gives 0*397 ^ 1
            // = 1, then 1*397 ^ credential hash; both inputs are mutable, so the hash changes
            // whenever the flag or the credential changes.
            var hashCode = 0;
            hashCode = (hashCode*397) ^ CustomNetworkCredential.GetHashCode();
            hashCode = (hashCode*397) ^ NetworkCredential.GetHashCode();
            return hashCode;
        }

		[NotNull]
		public override string ToString()
		{
			if (!IsConfigured)
				return NotConfiguredName;
			if (IsCurrentUser)
				return "CurrentUser";
			// A null domain or user name becomes empty here because MakeUserString requires
			// non-null arguments.
			return @"""" + MakeUserString(NetworkCredential.Domain ?? "", NetworkCredential.UserName ?? "") + @"""";
		}


        #region Implementation of INotifyPropertyChanged

        // field: puts NonSerialized on the compiler-generated delegate field, so subscribers are
        // not carried into serialization.
        [field: NonSerialized]
        [Description("Occurs when a property value changes.")]
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion Implementation of INotifyPropertyChanged


        #region Implementation of ISerializable

        [SecurityCritical]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        public virtual void GetObjectData([NotNull] SerializationInfo info, StreamingContext context)
        {
            // These four keys must match the ones the serialization constructor reads; renaming
            // one makes its GetBoolean or GetString call fail on deserialization.
            info.AddValue("CustomNetworkCredential", CustomNetworkCredential);
            info.AddValue("NetworkCredential.Domain", NetworkCredential.Domain);
            info.AddValue("NetworkCredential.UserName", NetworkCredential.UserName);
            info.AddValue("NetworkCredential.Password", NetworkCredential.Password);
        }

        #endregion Implementation of ISerializable


        string _NetworkSecurity.DisplayString
        {
            get { return ToString(); }
        }


        public const string DefaultAsString = "";

        // Matches the DefaultValue(true) on CustomNetworkCredential and the flag the parameterless
        // constructor sets.
        public const bool DefaultCustomNetworkCredential = true;

        // Text ToString returns when IsConfigured is false.
        private const String NotConfiguredName = "NotConfigured";

        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected bool MembersEqual([NotNull] NetworkSecurity other)
        {
            ContractUtils.RequiresNotNull(other, "other");
            // Static Object.Equals compares the credentials with NetworkCredential2's own Equals
            // instead of by reference, and it tolerates nulls.
            return (CustomNetworkCredential == other.CustomNetworkCredential) &&
                Equals(NetworkCredential, other.NetworkCredential);
        }

        // Reset and ShouldSerialize follow the ComponentModel naming convention for the
        // NetworkCredential property: the designer calls Reset to restore an empty credential and
        // ShouldSerialize to decide whether to persist it.
        protected void ResetNetworkCredential()
        {
            NetworkCredential = DefaultNetworkCredential;
        }

        protected bool ShouldSerializeNetworkCredential()
        {
            // Persist only when at least one of domain, user name or password is non-empty.
            return !String.IsNullOrEmpty(NetworkCredential.Domain) ||
                !String.IsNullOrEmpty(NetworkCredential.UserName) ||
                !String.IsNullOrEmpty(NetworkCredential.Password);
        }

        private void NetworkCredentialOnPropertyChanged([NotNull] object sender,
            [NotNull] PropertyChangedEventArgs propertyChangedEventArgs)
        {
            ContractUtils.RequiresNotNull(sender, "sender");
            ContractUtils.RequiresNotNull(propertyChangedEventArgs, "propertyChangedEventArgs");
            // A change inside the credential is a change of this object's NetworkCredential.
            OnPropertyChanged("NetworkCredential");
        }

        [ContractInvariantMethod]
        [UsedImplicitly]
        private void ObjectInvariant()
        {
            // The Code Contracts runtime checks this after public members, and every constructor
            // satisfies it by assigning a credential before returning.
            Contract.Invariant(_networkCredential != null, "_networkCredential != null");
        }


        // Backing field for CustomNetworkCredential; the serialization constructor writes it
        // directly so that no event fires.
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _customNetworkCredential;
        [NonSerialized]
        [NotNull]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private NetworkCredential2 _networkCredential;


        [SuppressMessage("Microsoft.Design", "CA1026:DefaultParametersShouldNotBeUsed")]
        protected virtual void OnPropertyChanged([CanBeNull] [CallerMemberName] string propertyName = null)
        {
            // Copying the delegate to a local keeps a concurrent unsubscribe between the null test
            // and the call from causing a NullReferenceException.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }

        // Explicit implementation that exposes the runtime type through the interface, which
        // declares its own GetType.
        Type _NetworkSecurity.GetType()
        {
            return GetType();
        }
    }
}
