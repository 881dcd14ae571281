using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Drawing.Design;
using System.Globalization;
using System.Security.Cryptography.X509Certificates;

using JetBrains.Annotations;

using Opc.Ua;

using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Contracts;
using BriviNex.BaseLib.Extensions;
using BriviNex.BaseLib.Testing;

namespace BriviNex.EasyOpc.UA
{
    /// <summary>
    /// Certificate file token. File name and password are kept non-null, and an empty file name
    /// means not configured.
    /// </summary>
    [Serializable]
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "UAX")]
    [Instances("BriviNex.EasyOpcUAFactory.UAX509CertificateTokenInstances, BriviNex.EasyOpcUAFactory, Version=" + ThisAssembly.AssemblyVersion + ", Culture=neutral, PublicKeyToken=" + ThisAssembly.AssemblyKeyPublicToken)]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Instances(typeof(UAAnonymousToken))]
    [Designable]
    public class UAX509CertificateToken : UAUserToken
    {
        public const string DefaultFileName = "";

        /// <summary>
        /// By default the private key goes to the machine key set and stays exportable.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Flags")]
        public const X509KeyStorageFlags DefaultKeyStorageFlags = X509KeyStorageFlags.MachineKeySet | X509KeyStorageFlags.Exportable;

        public const string DefaultPassword = "";

        /// <summary>
        /// Takes the default file name and password; the key storage flags get their default in
        /// the two-argument constructor.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UAX509CertificateToken()
            : this(DefaultFileName, DefaultPassword)
        {
        }

        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UAX509CertificateToken([NotNull] string fileName, [NotNull] string password)
        {
            ContractUtils.RequiresNotNull(fileName, "fileName");
            ContractUtils.RequiresNotNull(password, "password");

            FileName = fileName;
            Password = password;
            KeyStorageFlags = DefaultKeyStorageFlags;
        }

        /// <summary>
        /// Copy constructor. It takes file name, password and key storage flags.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "x")]
        public UAX509CertificateToken([NotNull] UAX509CertificateToken x509CertificateToken)
            : this(x509CertificateToken.FileName, x509CertificateToken.Password)
        {
            ContractUtils.RequiresNotNull(x509CertificateToken, "x509CertificateToken");
            Contract.Requires<ArgumentException>(
                x509CertificateToken.FileName != null,
                "The FileName must be specified in the UAX509CertificateToken.");
            Contract.Requires<ArgumentException>(
                x509CertificateToken.Password != null,
                "The Password must be specified in the UAX509CertificateToken.");
            KeyStorageFlags = x509CertificateToken.KeyStorageFlags;
        }

        /// <summary>
        /// Performs an equality comparison.
        /// </summary>
        /// <param name="left">Left-hand-side argument.</param>
        /// <param name="right">Right-hand-side argument.</param>
        /// <returns>Whether the arguments are equal.</returns>
        public static bool operator ==([CanBeNull] UAX509CertificateToken left, [CanBeNull] UAX509CertificateToken right)
        {
            return Equals(left, right);
        }

        /// <summary>
        /// Performs an inequality comparison.
        /// </summary>
        /// <param name="left">Left-hand-side argument.</param>
        /// <param name="right">Right-hand-side argument.</param>
        /// <returns>Whether the arguments are not equal.</returns>
        public static bool operator !=([CanBeNull] UAX509CertificateToken left, [CanBeNull] UAX509CertificateToken right)
        {
            return !Equals(left, right);
        }

        /// <summary>
        /// The name of the file that stores the X.509 certificate.
        /// </summary>
        [DefaultValue(DefaultFileName)]
        [NotNull]
        [Editor("System.Windows.Forms.Design.FileNameEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=" + ThisAssembly.SystemDesignPublicKeyToken, typeof(UITypeEditor))]
        [RefreshProperties(RefreshProperties.All)]
        [Description("The name of a certificate file.")]
        public string FileName { get; set; }


        /// <summary>
        /// Determines whether the user token is (sufficiently) configured.
        /// </summary>
        /// <seealso cref="FileName"/>
        [DefaultValue(false)]
        [Browsable(false)]
        [Category(BriviNex.EasyOpc.UA.Category.Classification)]
        [Description("Determines whether the user token is (sufficiently) configured.")]
        public bool IsConfigured
        {
            get
            {
                // Only the file name matters here; an empty password is allowed for unprotected
                // files.
                return !FileName.IsEmpty();
            }
        }

        [DefaultValue(true)]
        public override bool IsNull
        {
            get
            {
                // Null only when both file name and password are empty.
                return FileName.IsEmpty() && Password.IsEmpty();
            }
        }

        /// <summary>
        /// Defines the location and export options of the private key of the X.509 certificate.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Flags")]
        [DefaultValue(DefaultKeyStorageFlags)]
        [Editor("BriviNex.BaseLib.Design.FlagsEnumEditor, " + ThisAssembly.BaseLibDesignProjectName + ", Version=" + ThisAssembly.BaseLibDesignVersion + ", Culture=neutral, PublicKeyToken=" + ThisAssembly.AssemblyKeyPublicToken, typeof(UITypeEditor))]
        [Description("Defines the location and export options of the private key of the X.509 certificate.")]
        public X509KeyStorageFlags KeyStorageFlags { get; set; }


        /// <summary>
        /// The password required to access the X.509 certificate data.
        /// </summary>
        [DefaultValue(DefaultPassword)]
        [NotNull]
        [RefreshProperties(RefreshProperties.All)]
        [Description("The password required to access the X.509 certificate data.")]
        public string Password { get; set; }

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
            if (obj.GetType() != GetType())
            {
                return false;
            }
            return MembersEqual((UAX509CertificateToken) obj);
        }

        /// <summary>
        /// Serves as a hash function for a particular type. 
        /// </summary>
        /// <returns>
        /// A hash code for the object.
        /// </returns>
        public override int GetHashCode()
        {
            // Key storage flags are left out of both the hash and equality.
            int result = base.GetHashCode();
            result = (result * 397) ^ FileName.GetHashCode();
            result = (result * 397) ^ Password.GetHashCode();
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
            return String.Format(CultureInfo.CurrentCulture, "\"{0}\"", FileName);
        }

        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected bool MembersEqual([NotNull] UAX509CertificateToken other)
        {
            ContractUtils.RequiresNotNull(other, "other");

            return string.Equals(FileName, other.FileName) && string.Equals(Password, other.Password);
        }

        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [NotNull]
        internal override UserIdentity MakeSdkUserIdentity([NotNull] EndpointDescription sdkEndpointDescription, [NotNull] UserTokenPolicy sdkUserTokenPolicy)
        {
            ContractUtils.EnsuresNotNullResult<UserIdentity>();

            // Loads the certificate from the file every time an identity is made, with the given
            // password and key flags.
            return new UserIdentity(new X509Certificate2(FileName, Password, KeyStorageFlags));
        }

        [ContractInvariantMethod]
        [UsedImplicitly]
        private void ObjectInvariant()
        {
            // File name and password must never be null, since loading and hashing use them
            // directly.
            Contract.Invariant(FileName != null);
            Contract.Invariant(Password != null);
        }
    }
}
