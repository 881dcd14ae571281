/*
 * Describes an X.509 certificate credential by its file name, password and key storage flags, and
 * turns it into a WCF X509SecurityTokenProvider once a file name is set. FileName and Password are
 * kept non-null: the constructors validate them, the setters reject null, and the COM interface
 * setters turn null into an empty string. Each setter raises PropertyChanged only when the value
 * really changes. Whether the instance is configured, null or applicable, and how it is displayed,
 * all depend on whether FileName and Password are empty. Equality and hashing use only FileName
 * and Password.
 */
namespace BriviNex.BaseLib.IdentityModel.User
{
	/// <summary>
	/// A token info represented by an X.509 certificate.
	/// </summary>
	[System.Serializable]
	[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
	[System.Runtime.InteropServices.ComDefaultInterface(typeof(_X509CertificateTokenInfo))]
	[BriviNex.BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[System.Runtime.InteropServices.Guid("0734BCFD-6F75-4F91-94C7-77E234800148")]
	[BriviNex.BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.CLSCompliant(true), System.Runtime.InteropServices.ComVisible(true)]
	[System.ComponentModel.Description("A token info represented by an X.509 certificate.")]
	[BriviNex.BaseLib.Annotations.Designable]
	[BriviNex.BaseLib.Testing.Instances("BriviNex.BaseLibFactory.IdentityModel.User.X509CertificateTokenInfoInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[BriviNex.BaseLib.Testing.Instances(typeof(X509CertificateTokenInfo))]
	[System.Security.SecuritySafeCritical]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Interoperability", "CA1405:ComVisibleTypeBaseTypesShouldBeComVisible")]
	[BriviNex.BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[BriviNex.BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[BriviNex.BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[BriviNex.BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	public class X509CertificateTokenInfo : TokenInfo, _X509CertificateTokenInfo, System.ComponentModel.INotifyPropertyChanged
	{
		/// <summary>
		/// The default value of the <see cref="FileName"/> property.
		/// </summary>
		public const string DefaultFileName = "";

		/// <summary>
		/// The default value of the <see cref="KeyStorageFlags"/> property.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Flags")]
		public const System.Security.Cryptography.X509Certificates.X509KeyStorageFlags DefaultKeyStorageFlags =
			System.Security.Cryptography.X509Certificates.X509KeyStorageFlags.MachineKeySet | System.Security.Cryptography.X509Certificates.X509KeyStorageFlags.Exportable;

		/// <summary>
		/// The default value of the <see cref="Password"/> property.
		/// </summary>
		public const string DefaultPassword = "";

		/// <summary>
		/// The standard name used when the token info is not configured.
		/// </summary>
		public const string DefaultStandardName = "NotConfigured";

		/// <summary>
		/// Initializes a new instance with default values.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public X509CertificateTokenInfo()
			: this(DefaultFileName, DefaultPassword)
		{
			// The chained constructor leaves the flags at the enum's zero value, so only this
			// parameterless constructor applies MachineKeySet | Exportable; the two-argument
			// constructor keeps the zero value.
			this.KeyStorageFlags = DefaultKeyStorageFlags;
		}

		/// <summary>
		/// Initializes a new instance with the given certificate file name and password.
		/// </summary>
		/// <param name="fileName">The name of a certificate file.</param>
		/// <param name="password">The password required to access the X.509 certificate data.</param>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public X509CertificateTokenInfo([JetBrains.Annotations.NotNull] string fileName, [JetBrains.Annotations.NotNull] string password)
		{
			// Null is rejected here before the property setters run, so the object never holds a
			// null name or password, even briefly.
			BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(fileName, "fileName");
			BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(password, "password");

			// Assigning through the setters rather than the fields means the change check compares
			// against the initial null field, so the value is always stored; no handler can be
			// attached yet, so no event reaches anyone.
			this.FileName = fileName;
			this.Password = password;
		}

		/// <summary>
		/// Copy constructor.
		/// </summary>
		/// <param name="x509CertificateTokenInfo">The instance to copy from.</param>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "x")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		public X509CertificateTokenInfo([JetBrains.Annotations.NotNull] X509CertificateTokenInfo x509CertificateTokenInfo)
			: this(x509CertificateTokenInfo.FileName, x509CertificateTokenInfo.Password)
		{
			BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(x509CertificateTokenInfo, "x509CertificateTokenInfo");
			System.Diagnostics.Contracts.Contract.Requires<System.ArgumentException>(x509CertificateTokenInfo.FileName != null, "The FileName must be specified in the UAX509CertificateToken.");
			System.Diagnostics.Contracts.Contract.Requires<System.ArgumentException>(x509CertificateTokenInfo.Password != null, "The Password must be specified in the UAX509CertificateToken.");
			// KeyStorageFlags is not a parameter of the chained constructor, so it is copied here;
			// without this line a copy would carry the zero flags instead of the source's.
			this.KeyStorageFlags = x509CertificateTokenInfo.KeyStorageFlags;
		}

		/// <summary>
		/// Gets a token info that is not configured.
		/// </summary>
		[BriviNex.BaseLib.Testing.InvalidValue(null, typeof(System.ArgumentNullException))]
		[JetBrains.Annotations.NotNull]
		public static X509CertificateTokenInfo NotConfigured
		{
			// Each read builds a fresh instance, so a caller can change the result without
			// affecting later reads; its empty FileName makes IsConfigured false and ToString
			// return DefaultStandardName.
			get
			{
				BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.EnsuresNotNullResult<X509CertificateTokenInfo>();
				return new X509CertificateTokenInfo();
			}
		}

		/// <summary>
		/// Determines whether two instances are equal.
		/// </summary>
		public static bool operator ==([JetBrains.Annotations.CanBeNull] X509CertificateTokenInfo left, [JetBrains.Annotations.CanBeNull] X509CertificateTokenInfo right)
		{
			// The static object.Equals returns true for the same reference or two nulls, false
			// when only one side is null, and otherwise calls the overridden Equals below.
			return Equals(left, right);
		}

		/// <summary>
		/// Determines whether two instances are not equal.
		/// </summary>
		public static bool operator !=([JetBrains.Annotations.CanBeNull] X509CertificateTokenInfo left, [JetBrains.Annotations.CanBeNull] X509CertificateTokenInfo right)
		{
			return !Equals(left, right);
		}

		/// <summary>
		/// The name of a certificate file.
		/// </summary>
		[System.ComponentModel.DefaultValue("")]
		[BriviNex.BaseLib.Testing.ValidValues(typeof(string))]
		[BriviNex.BaseLib.Testing.ValidValues("BriviNex.BaseLibFactory.StringInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
		[System.ComponentModel.Description("The name of a certificate file.")]
		[System.ComponentModel.Editor("System.Windows.Forms.Design.FileNameEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(System.Drawing.Design.UITypeEditor))]
		[BriviNex.BaseLib.Testing.InvalidValue(null, typeof(System.ArgumentNullException))]
		[JetBrains.Annotations.NotNull]
		[BriviNex.BaseLib.Testing.PropertyBehavior(true)]
		[System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.All)]
		public string FileName
		{
			get
			{
				BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.EnsuresNotNullResult<string>();
				return this._fileName;
			}
			set
			{
				BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(value, "value");
				// String equality is ordinal, so reassigning an identical value raises no
				// PropertyChanged, while a change in case alone does raise it.
				if (value == this._fileName)
					return;
				this._fileName = value;
				OnPropertyChanged("FileName");
			}
		}

		/// <summary>
		/// Determines whether the token info is (sufficiently) configured.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("Determines whether the token info is (sufficiently) configured.")]
		[System.ComponentModel.Category("Classification")]
		[System.ComponentModel.DefaultValue(false)]
		public bool IsConfigured
		{
			// Only FileName decides this; a missing password does not make the instance
			// unconfigured, because certificate files may not need one.
			get { return !BriviNex.BaseLib.Extensions.StringExtension.IsEmpty(this.FileName); }
		}

		/// <summary>
		/// Determines whether the token info is a null token info.
		/// </summary>
		[System.ComponentModel.DefaultValue(true)]
		[System.ComponentModel.Description("Determines whether the token info is a null token info.")]
		[System.ComponentModel.Category("Classification")]
		public bool IsNull
		{
			get
			{
				// Both fields must be empty: with FileName "" and Password "x", IsNull is false
				// and IsConfigured is also false.
				return BriviNex.BaseLib.Extensions.StringExtension.IsEmpty(this.FileName) &&
					BriviNex.BaseLib.Extensions.StringExtension.IsEmpty(this.Password);
			}
		}

		/// <summary>
		/// Defines the location and export options of the private key of the X.509 certificate.
		/// </summary>
		[BriviNex.BaseLib.Testing.PropertyBehavior(true)]
		[System.ComponentModel.Description("Defines the location and export options of the private key of the X.509 certificate.")]
		[System.ComponentModel.Editor("BriviNex.BaseLib.Design.FlagsEnumEditor, BriviNex.BaseLibDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(System.Drawing.Design.UITypeEditor))]
		[BriviNex.BaseLib.Testing.ValidValues(typeof(System.Security.Cryptography.X509Certificates.X509KeyStorageFlags))]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Flags")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("BriviNex.VSI", "CX5203:PublicPropertiesDesignable")]
		[System.ComponentModel.DefaultValue(DefaultKeyStorageFlags)]
		public System.Security.Cryptography.X509Certificates.X509KeyStorageFlags KeyStorageFlags
		{
			get { return this._keyStorageFlags; }
			set
			{
				// The early return keeps PropertyChanged from firing when a designer or binding
				// writes back the same flags.
				if (value == this._keyStorageFlags)
					return;
				this._keyStorageFlags = value;
				OnPropertyChanged("KeyStorageFlags");
			}
		}

		/// <summary>
		/// The password required to access the X.509 certificate data.
		/// </summary>
		[System.ComponentModel.DefaultValue("")]
		[JetBrains.Annotations.NotNull]
		[BriviNex.BaseLib.Testing.ValidValues("BriviNex.BaseLibFactory.StringInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
		[BriviNex.BaseLib.Testing.InvalidValue(null, typeof(System.ArgumentNullException))]
		[BriviNex.BaseLib.Testing.ValidValues(typeof(string))]
		[System.ComponentModel.Description("The password required to access the X.509 certificate data.")]
		[BriviNex.BaseLib.Testing.PropertyBehavior(true)]
		[System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.All)]
		public string Password
		{
			get
			{
				BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.EnsuresNotNullResult<string>();
				return this._password;
			}
			set
			{
				BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(value, "value");
				// The same unchanged-value check as FileName, so a repeated assignment raises no
				// event.
				if (value == this._password)
					return;
				this._password = value;
				OnPropertyChanged("Password");
			}
		}

		/// <summary>
		/// Creates a security token provider from the certificate file.
		/// </summary>
		/// <param name="tokenInfoPolicy">The token info policy.</param>
		/// <returns>The security token provider.</returns>
		[System.Security.SecuritySafeCritical]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires", MessageId = "0#")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
		public override System.IdentityModel.Selectors.SecurityTokenProvider CreateSecurityTokenProvider(TokenInfoPolicy tokenInfoPolicy)
		{
			// This check comes first, so an unconfigured instance throws InvalidOperationException
			// instead of handing an empty path to the certificate loader.
			if (!this.IsConfigured)
				throw new System.InvalidOperationException(Resource1.X509CertificateTokenInfo_CreateSecurityTokenProvider_NotConfigured);

			// The file is read and decrypted only at this point, with the stored password and
			// flags; a missing file or wrong password surfaces as an exception from the
			// X509Certificate2 constructor.
			var certificate = new System.Security.Cryptography.X509Certificates.X509Certificate2(this.FileName, this.Password, this.KeyStorageFlags);
			// The loaded certificate is passed to the provider and not disposed in this method.
			return new System.IdentityModel.Selectors.X509SecurityTokenProvider(certificate);
		}

		/// <summary>
		/// Determines whether the specified object is equal to this instance.
		/// </summary>
		public override bool Equals([JetBrains.Annotations.CanBeNull] object obj)
		{
			if (ReferenceEquals(null, obj))
				return false;
			if (ReferenceEquals(this, obj))
				return true;
			// An exact type match is required, so an instance of a derived class never equals a
			// base instance, and the cast below cannot fail.
			if (obj.GetType() != GetType())
				return false;
			return MembersEqual((X509CertificateTokenInfo)obj);
		}

		/// <summary>
		/// Returns a hash code for this instance.
		/// </summary>
		public override int GetHashCode()
		{
			// The fields are never null, so neither GetHashCode call can throw. Example: after the
			// first step the hash equals FileName's hash h1; after the second it is (h1 * 397) ^
			// h2, where h2 is Password's hash. KeyStorageFlags is left out, consistent with
			// MembersEqual.
			int hashCode = 0;
			hashCode = (hashCode * 397) ^ this.FileName.GetHashCode();
			hashCode = (hashCode * 397) ^ this.Password.GetHashCode();
			return hashCode;
		}

		/// <summary>
		/// Determines whether the token info is applicable under the given policy.
		/// </summary>
		public override bool IsApplicable(TokenInfoPolicy tokenInfoPolicy)
		{
			// Applicability only rules out the fully empty state; an instance with only a password
			// still passes this check, although IsConfigured is false for it.
			return base.IsApplicable(tokenInfoPolicy) && !this.IsNull;
		}

		/// <summary>
		/// Gets the token profile URI.
		/// </summary>
		[System.ComponentModel.DefaultValue("http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-x509-token-profile-1.0")]
		public override string TokenProfile
		{
			// A fixed URI for the X.509 token profile, the same value given in the DefaultValue
			// attribute.
			get { return "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-x509-token-profile-1.0"; }
		}

		/// <summary>
		/// Returns a string that represents this instance.
		/// </summary>
		[JetBrains.Annotations.NotNull]
		public override string ToString()
		{
			// The password never appears in the text. With FileName set to cert.pfx, the result is
			// the name wrapped in double quotes.
			if (!this.IsConfigured)
				return DefaultStandardName;
			return string.Format(System.Globalization.CultureInfo.CurrentCulture, "\"{0}\"", this.FileName);
		}

		/// <summary>
		/// Occurs when a property value changes.
		/// </summary>
		[System.ComponentModel.Description("Occurs when a property value changes.")]
		[field: System.NonSerialized]
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		// The members below implement the COM-visible interface explicitly, so COM clients reach
		// them while the public class surface stays unchanged.
		string _X509CertificateTokenInfo.DisplayString
		{
			get { return ToString(); }
		}

		string _X509CertificateTokenInfo.StandardName
		{
			get
			{
				BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.EnsuresNotNullResult<string>();
				// Forwards through the _Parameters interface, so this type stores no standard name
				// of its own.
				return ((_Parameters)this).StandardName;
			}
			set { ((_Parameters)this).StandardName = value; }
		}

		string _X509CertificateTokenInfo.FileName
		{
			get { return this.FileName; }
			// COM callers can pass null; it is coalesced to an empty string so that the non-null
			// rule holds instead of the setter rejecting the value.
			set { this.FileName = value ?? ""; }
		}

		string _X509CertificateTokenInfo.Password
		{
			get { return this.Password; }
			// Same null-to-empty coalescing as FileName, for the same reason.
			set { this.Password = value ?? ""; }
		}

		// Exposes the runtime type to COM clients, which cannot call object.GetType directly.
		System.Type _X509CertificateTokenInfo.GetType()
		{
			return GetType();
		}

		/// <exclude/>
		protected override string GetDefaultStandardName()
		{
			// Supplies the same text that ToString returns for an unconfigured instance.
			return DefaultStandardName;
		}

		/// <summary>
		/// Determines whether the members of this instance are equal to those of another instance.
		/// </summary>
		/// <param name="other">The other instance.</param>
		/// <returns><c>true</c> if the members are equal; <c>false</c> otherwise.</returns>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		protected bool MembersEqual([JetBrains.Annotations.NotNull] X509CertificateTokenInfo other)
		{
			BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(other, "other");

			// Ordinal string comparison of the two fields only; instances that differ only in
			// KeyStorageFlags compare equal.
			return (this.FileName == other.FileName) && (this.Password == other.Password);
		}

		/// <summary>
		/// Raises the <see cref="PropertyChanged"/> event.
		/// </summary>
		/// <param name="propertyName">The name of the property that has changed.</param>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1026:DefaultParametersShouldNotBeUsed")]
		protected virtual void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] [JetBrains.Annotations.CanBeNull] string propertyName = null)
		{
			// Copying the delegate into a local before the null check means a subscriber removed
			// on another thread between the check and the call cannot cause a null invocation.
			System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
			if (handler != null)
				handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
		}

		/// <exclude/>
		[System.Diagnostics.Contracts.ContractInvariantMethod, JetBrains.Annotations.UsedImplicitly]
		private void ObjectInvariant()
		{
			// These invariants are what let the getters return the fields and promise a non-null
			// result.
			System.Diagnostics.Contracts.Contract.Invariant(this._fileName != null);
			System.Diagnostics.Contracts.Contract.Invariant(this._password != null);
		}

		// Holds the certificate path exactly as given; it starts null and is set by every
		// constructor through the FileName setter.
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		[JetBrains.Annotations.NotNull]
		private string _fileName;

		// Starts at the enum's zero value until a constructor or the setter assigns it.
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Security.Cryptography.X509Certificates.X509KeyStorageFlags _keyStorageFlags;

		// Holds the password in plain text; it is compared in MembersEqual and hashed in
		// GetHashCode.
		[JetBrains.Annotations.NotNull]
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _password;
	}
}
