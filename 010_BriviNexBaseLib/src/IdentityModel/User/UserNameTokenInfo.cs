using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.IdentityModel.Selectors;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.ComponentModel;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Extensions;
using BriviNex.BaseLib.Testing;

namespace BriviNex.BaseLib.IdentityModel.User
{
	/// <summary>
	/// A user name token info (with optional password).
	/// </summary>
	/// <remarks>
	/// <para>
	/// Users are currently only identified by their user name, this type
	/// contains both the user identification (the user name) and the authentication data (the password).
	/// Typically, this will be converted to a <see cref="UserNameSecurityToken"/>.
	/// </para>
	/// </remarks>
	[Serializable]
	[CLSCompliant(true)]
	[Description("A user name token info (with optional password).")]
	[Designable]
	[Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Instances("BriviNex.BaseLibFactory.IdentityModel.User.UserNameTokenInfoInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
	[Instances(typeof(UserNameTokenInfo))]
	[System.Runtime.InteropServices.ComDefaultInterfaceAttribute(typeof(_UserNameTokenInfo))]
	[ClassInterface(ClassInterfaceType.None)]
	[System.Runtime.InteropServices.Guid("F16B7026-FF59-4323-949E-C94896497ACE")]
	[ComVisible(true)]
	[SecuritySafeCritical]
	[SuppressMessage("Microsoft.Interoperability", "CA1405:ComVisibleTypeBaseTypesShouldBeComVisible")]
	[Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	public class UserNameTokenInfo : TokenInfo, _UserNameTokenInfo, System.ComponentModel.INotifyPropertyChanged
	{
		#region Public constants

		/// <summary>
		/// The default value of the <see cref="Password"/> property.
		/// </summary>
		public const string DefaultPassword = "";

		/// <summary>
		/// The default value of the standardized name of the object.
		/// </summary>
		public const string DefaultStandardName = "NotConfigured";

		/// <summary>
		/// The default value of the <see cref="UserName"/> property.
		/// </summary>
		public const string DefaultUserName = "";

		#endregion


		#region Public constructors

		/// <summary>
		/// Constructor.
		/// </summary>
		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public UserNameTokenInfo()
			: this(DefaultUserName, DefaultPassword)
		{
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="userName">
		/// The value for the <see cref="UserName"/> property.
		/// </param>
		/// <param name="password">
		/// The value for the <see cref="Password"/> property.
		/// </param>
		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public UserNameTokenInfo([NotNull] string userName, [NotNull] string password)
		{
			// Both values must be non-null. Empty strings are accepted and produce a token for
			// which IsNull is true.
			ContractUtils.RequiresNotNull(userName, "userName");
			ContractUtils.RequiresNotNull(password, "password");

			// Assignment goes through the property setters, so their non-null checks also guard
			// these fields.
			UserName = userName;
			Password = password;
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="userNameTokenInfo">
		/// An object to take the property values from.
		/// </param>
		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		public UserNameTokenInfo([NotNull] UserNameTokenInfo userNameTokenInfo)
			: this(userNameTokenInfo.UserName, userNameTokenInfo.Password)
		{
			// The values have already been copied by the chained constructor when these checks
			// run, so the checks confirm the source rather than guarding the copy.
			ContractUtils.RequiresNotNull(userNameTokenInfo, "userNameTokenInfo");
			Contract.Requires<ArgumentException>(userNameTokenInfo.Password != null,
				"The Password must be specified in the UAUserNameToken.");
			Contract.Requires<ArgumentException>(userNameTokenInfo.UserName != null,
				"The UserName must be specified in the UAUserNameToken.");
		}

		#endregion


		#region Public properties

		/// <summary>
		/// An object that represents "not configured", as recognized by the platform.
		/// </summary>
		[NotNull]
		[InvalidValue(null, typeof(ArgumentNullException))]
		public static UserNameTokenInfo NotConfigured
		{
			get
			{
				ContractUtils.EnsuresNotNullResult<UserNameTokenInfo>();
				// A new instance is returned on every access, so a caller that changes the result
				// cannot affect what other callers get.
				return new UserNameTokenInfo();
			}
		}

		#endregion


		#region Public operators

		/// <summary>
		/// Determines whether two specified values have the same value.
		/// </summary>
		/// <returns>
		/// true if left and right represent the same value; otherwise, false.
		/// </returns>
		/// <param name="left">
		/// The first value to compare, or null.
		/// </param>
		/// <param name="right">
		/// The second value to compare, or null.
		/// </param>
		/// <remarks>
		/// Two references to null (<c>Nothing</c> in Visual Basic) are considered equal by this method.
		/// </remarks>
		public static bool operator ==([CanBeNull] UserNameTokenInfo left, [CanBeNull] UserNameTokenInfo right)
		{
			return Equals(left, right);
		}

		/// <summary>
		/// Determines whether two specified values have different values.
		/// </summary>
		/// <returns>
		/// true if the values of left and right are different; otherwise, false.
		/// </returns>
		/// <param name="left">
		/// The first value to compare, or null.
		/// </param>
		/// <param name="right">
		/// The second value to compare, or null.
		/// </param>
		/// <remarks>
		/// Two references to null (<c>Nothing</c> in Visual Basic) are considered equal by this method.
		/// </remarks>
		public static bool operator !=([CanBeNull] UserNameTokenInfo left, [CanBeNull] UserNameTokenInfo right)
		{
			return !Equals(left, right);
		}


		#endregion

		#region Public properties - CLR

		/// <summary>
		/// Determines whether the user name token is (sufficiently) configured.
		/// </summary>
		[Description("Determines whether the user name token is (sufficiently) configured.")]
		[Browsable(false)]
		[Category("Classification")]
		[DefaultValue(false)]
		public bool IsConfigured
		{
			// Configured means that at least one of the two strings is non-empty. A password
			// without a user name therefore counts as configured. This is always the exact
			// negation of IsNull.
			get { return !UserName.IsEmpty() || !Password.IsEmpty(); }
		}

		/// <summary>
		/// Determines whether this user name token is a null token.
		/// </summary>
		[DefaultValue(true)]
		[Category("Classification")]
		[Description("Determines whether this user name token is a null token.")]
		[Browsable(false)]
		public bool IsNull
		{
			// True only when both strings are empty, as after the default constructor. IsNull is
			// the exact complement of IsConfigured.
			get { return UserName.IsEmpty() && Password.IsEmpty(); }
		}

		#endregion


		#region Public properties - scripting

		/// <summary>
		/// Gets or sets the password.
		/// </summary>
		[SuppressMessage("BriviNex.Contracts", "CX5110:ImplementedPropertyNotNullRequiresEnsures")]
		[SuppressMessage("BriviNex.Contracts", "CX5111:PropertiesImplementedFromShouldNotHaveInvariant")]
		[NotNull]
		[PropertyBehavior(true)]
		[DefaultValue(DefaultPassword)]
		[Description("Gets or sets the password.")]
		[ValidValues(typeof(string))]
		[InvalidValue(null, typeof(ArgumentNullException))]
		[ValidValues("BriviNex.BaseLibFactory.StringInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
		[RefreshProperties(RefreshProperties.All)]
		public string Password
		{
			get
			{
				ContractUtils.EnsuresNotNullResult<string>();
				return _password;
			}
			set
			{
				// Null is rejected. Use the empty string to clear the password. The field may
				// never be null because the hash code, equality and emptiness checks dereference
				// it without testing.
				ContractUtils.RequiresNotNull(value, "value");
				_password = value;
				OnPropertyChanged();
			}
		}

		/// <summary>
		/// Gets or sets the user name.
		/// </summary>
		[SuppressMessage("BriviNex.Contracts", "CX5110:ImplementedPropertyNotNullRequiresEnsures")]
		[SuppressMessage("BriviNex.Contracts", "CX5111:PropertiesImplementedFromShouldNotHaveInvariant")]
		[NotNull]
		[PropertyBehavior(true)]
		[Description("Gets or sets the user name.")]
		[DefaultValue(DefaultUserName)]
		[ValidValues(typeof(string))]
		[InvalidValue(null, typeof(ArgumentNullException))]
		[ValidValues("BriviNex.BaseLibFactory.StringInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
		[RefreshProperties(RefreshProperties.All)]
		public string UserName
		{
			get
			{
				ContractUtils.EnsuresNotNullResult<string>();
				return _userName;
			}
			set
			{
				// Null is rejected, for the same reason as for Password. Use the empty string to
				// clear the user name.
				ContractUtils.RequiresNotNull(value, "value");
				_userName = value;
				OnPropertyChanged();
			}
		}

		#endregion

		#region Public methods

		/// <summary>
		/// Creates a security token provider.
		/// </summary>
		/// <param name="tokenInfoPolicy">
		/// The object that represents the kind of a consumer
		/// this token info will be used for.
		/// </param>
		/// <returns>
		/// The created security token provider.
		/// </returns>
		/// <exception cref="InvalidOperationException">
		/// Invalid configuration.
		/// </exception>
		[SecuritySafeCritical]
		[CLSCompliant(false)]
		[SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		[SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires", MessageId = "0#")]
		public override SecurityTokenProvider CreateSecurityTokenProvider(TokenInfoPolicy tokenInfoPolicy)
		{
			// A provider is refused only when both fields are empty. A token with just a user name
			// or just a password is passed on as it is.
			if (!IsConfigured)
				throw new InvalidOperationException(Resource1.UserNameTokenInfo_CreateSecurityTokenProvider_NotConfigured);
			// The current values are passed to the provider at this point, so changing UserName or
			// Password afterwards does not affect a provider that already exists.
			return new UserNameSecurityTokenProvider(UserName, Password);
		}

		/// <summary>
		/// Determines whether the specified object is an instance of the current
		/// <c>UserNameTokenInfo</c> type and has the same value.
		/// </summary>
		/// <returns>
		/// true if obj is an instance of <c>UserNameTokenInfo</c>;
		/// otherwise, false.
		/// </returns>
		/// <param name="obj">
		/// The object to test.
		/// </param>
		public override bool Equals([CanBeNull] object obj)
		{
			if (ReferenceEquals(null, obj))
				return false;
			if (ReferenceEquals(this, obj))
				return true;
			// The exact runtime types must match, so an instance of a derived type never equals a
			// plain UserNameTokenInfo even when the user name and password are the same.
			if (obj.GetType() != GetType())
				return false;
			return MembersEqual((UserNameTokenInfo)obj);
		}

		/// <summary>
		/// Returns a hash code for this instance, suitable for use in hashing
		/// algorithms and data structures like hash table.
		/// </summary>
		/// <returns>
		/// A hash code for this instance.
		/// </returns>
		public override int GetHashCode()
		{
			// Overflow from the multiplications must wrap rather than throw, because hash codes
			// use the full int range.
			unchecked
			{
				var result = 0;
				// Starting from zero, this step leaves result equal to the password hash. The next
				// step gives (passwordHash * 397) ^ userNameHash, so swapping the user name and
				// password values normally changes the hash. It hashes the same two fields that
				// MembersEqual compares, which keeps equal objects at equal hash codes.
				result = (result * 397) ^ Password.GetHashCode();
				result = (result * 397) ^ UserName.GetHashCode();
				return result;
			}
		}

		/// <summary>
		/// Determines if this token info is applicable for the specified token info usage policy.
		/// </summary>
		/// <param name="tokenInfoPolicy">
		/// The token info policy.
		/// </param>
		/// <returns>
		/// <c>true</c> if this token info is applicable; otherwise, <c>false</c>.
		/// </returns>
		public override bool IsApplicable(TokenInfoPolicy tokenInfoPolicy)
		{
			// A token with both fields empty is never applicable, whatever the base policy check
			// allows.
			return base.IsApplicable(tokenInfoPolicy) && !IsNull;
		}

		#endregion

		#region Public properties - non-CLR

		/// <summary>
		/// <c>TokenProfile</c> value to be used for OPC UA User Name Token.
		/// </summary>
		/// <remarks>
		/// <para>
		/// For more information on <c>TokenProfile</c>, please see the Types.TokenInfo base class.
		/// </para>
		/// </remarks>
		[DefaultValue("http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-username-token-profile-1.0")]
		public override string TokenProfile
		{
			get { return "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-username-token-profile-1.0"; }
		}

		#endregion
	 

		#region Public methods - COM

		/// <summary>
		/// Gets a string representation (for debugging/logging/error reporting only).
		/// </summary>
		/// <returns>
		/// A string containing the text representation of this object.
		/// </returns>
		[NotNull]
		public override string ToString()
		{
			// An unconfigured token shows the same text as the default standard name,
			// NotConfigured.
			if (!IsConfigured)
				return DefaultStandardName;
			// Only the user name, in double quotes, goes into the text. The password never appears
			// in this representation. For example, user name op1 gives "op1" including the quotes.
			return @"""" + UserName + @"""";
		}

		#endregion


  

		#region Public events

		/// <summary>
		/// Occurs when a property value changes.
		/// </summary>
		[Description("Occurs when a property value changes.")]
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
		{
			add
			{
				System.ComponentModel.PropertyChangedEventHandler original;
				System.ComponentModel.PropertyChangedEventHandler assumed;
				var handlers = _propertyChanged;
				do
				{
					original = handlers;
					assumed = (System.ComponentModel.PropertyChangedEventHandler)Delegate.Combine(original, value);
					// Lock-free subscribe: the combined delegate is published only if no other
					// thread replaced the field since it was read; otherwise the loop retries with
					// the newer list, so concurrent subscriptions are never lost and no lock is
					// taken on this object.
					handlers = System.Threading.Interlocked.CompareExchange(ref _propertyChanged, assumed, original);
				} while (!ReferenceEquals(handlers, original));
			}
			remove
			{
				System.ComponentModel.PropertyChangedEventHandler original;
				System.ComponentModel.PropertyChangedEventHandler assumed;
				var handlers = _propertyChanged;
				do
				{
					original = handlers;
					assumed = (System.ComponentModel.PropertyChangedEventHandler)Delegate.Remove(original, value);
					// Same compare-and-swap retry as in add. Removing a handler that was never
					// added leaves the list unchanged, and the loop still ends after one pass.
					handlers = System.Threading.Interlocked.CompareExchange(ref _propertyChanged, assumed, original);
				} while (!ReferenceEquals(handlers, original));
			}
		}

		#endregion

		#region Private COM code

		string _UserNameTokenInfo.DisplayString
		{
			// COM display text is the same as ToString, so it never includes the password.
			get { return ToString(); }
		}

		string _UserNameTokenInfo.StandardName
		{
			get
			{
				ContractUtils.EnsuresNotNullResult<string>();
				// Delegates to the explicit _Parameters implementation from the base type, so COM
				// and that interface share one stored name.
				return ((_Parameters)this).StandardName;
			}
			set { ((_Parameters)this).StandardName = value; }
		}

		string _UserNameTokenInfo.Password
		{
			get { return Password; }
			// COM callers may pass null, which the CLR setter would reject. Null is mapped to the
			// empty default instead, so a COM client can clear the password.
			set { Password = value ?? DefaultPassword; }
		}

		string _UserNameTokenInfo.UserName
		{
			get { return UserName; }
			// Same null mapping as for Password: a null from COM becomes the empty default user
			// name instead of an exception.
			set { UserName = value ?? DefaultUserName; }
		}

		#endregion
	 
		#region Protected methods

		/// <summary>
		/// Gets the default standardized name for the component.
		/// </summary>
		/// <returns>
		/// The default standardized name for the component.
		/// </returns>
		protected override string GetDefaultStandardName()
		{
			return DefaultStandardName;
		}

		/// <summary>
		/// Returns a value indicating whether the specified object
		/// has the same CLR property values as this one.
		/// </summary>
		/// <returns>
		/// true if the CLR property values of the two objects are the same; otherwise, false.
		/// </returns>
		/// <param name="other">
		/// The object to compare to this one.
		/// </param>
		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		protected bool MembersEqual([NotNull] UserNameTokenInfo other)
		{
			ContractUtils.RequiresNotNull(other, "other");
			// Ordinal, case-sensitive comparison of both fields. An empty user name and an empty
			// password equal only another empty pair.
			return string.Equals(Password, other.Password) && string.Equals(UserName, other.UserName);
		}

		/// <summary>
		/// Raises the <see cref="PropertyChanged"/> event.
		/// </summary>
		/// <param name="propertyName">
		/// The name of the propery that changed.
		/// </param>
		[SuppressMessage("Microsoft.Design", "CA1026:DefaultParametersShouldNotBeUsed")]
		protected virtual void OnPropertyChanged([CallerMemberName][CanBeNull] string propertyName = null)
		{
			// The field is copied to a local first so that an unsubscribe on another thread
			// between the null check and the call cannot turn the invocation into a null
			// dereference.
			var handler = _propertyChanged;
			if (handler != null)
				handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
		}

		#endregion
	 

		#region Private/internal fields

		/// <summary>
		/// The value of the password.
		/// </summary>
		[NotNull]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _password;

		/// <summary>
		/// The value of the user name.
		/// </summary>
		[NotNull]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _userName;

		// Subscribers are excluded from binary serialization, so a deserialized instance starts
		// with no handlers even if the source had some.
		[NonSerialized]
		private System.ComponentModel.PropertyChangedEventHandler _propertyChanged;

		#endregion


		#region Code contracts

		[ContractInvariantMethod]
		[UsedImplicitly]
		private void ObjectInvariant()
		{
			// ReSharper disable InvocationIsSkipped
			Contract.Invariant(_password != null);
			// Both fields stay non-null for the whole lifetime of the object. The constructors and
			// setters enforce this, and equality, hashing and the emptiness checks rely on it.
			Contract.Invariant(_userName != null);
			// ReSharper restore InvocationIsSkipped
		}

		#endregion
		 
		#region ReSharper
		// ReSharper disable RedundantEqualityComparisonWithNull
		// ReSharper disable LocalizableElement
		// ReSharper disable UnusedType.Global
		// ReSharper disable PossibleNullReferenceException
		// ReSharper disable MemberCanBePrivate.Global
		// ReSharper disable UnusedAutoPropertyAccessor.Global
		// ReSharper disable ValueParameterNotUsed
		// ReSharper disable ConvertToAutoProperty
		// ReSharper disable UnusedParameter.Global
		// ReSharper disable BuiltInTypeReferenceStyle
		// ReSharper disable PatternAlwaysOfType
		// ReSharper disable UnusedMethodReturnValue.Global
		// ReSharper disable AssignNullToNotNullAttribute
		// ReSharper disable UnusedAutoPropertyAccessor.Local
		// ReSharper disable ArrangeThisQualifier
		// ReSharper disable PatternIsRedundant

		System.Type _UserNameTokenInfo.GetType()
		{
			// Gives COM clients access to the runtime type through the class interface.
			return GetType();
		}

		#endregion
	}

}
