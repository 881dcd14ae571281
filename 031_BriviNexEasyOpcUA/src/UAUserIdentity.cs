using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Net;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Testing;
using BriviNex.BaseLib.Utilities;

namespace BriviNex.EasyOpc.UA
{
    /// <summary>
    /// Represents a user identity token.
    /// </summary>
    /// <seealso cref="UAClientCredentials.UserIdentity"/>
    /// <seealso cref="UAClientSettings.UserIdentity"/>
    [Serializable]
    [Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Instances("BriviNex.EasyOpcUAFactory.UAUserIdentityInstances, BriviNex.EasyOpcUAFactory, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Instances(typeof(UAUserIdentity))]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Designable]
    public class UAUserIdentity
    {
        #region Construction

        /// <summary>
        /// Initializes a new instance of this type.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UAUserIdentity()
        {
            // Every token property starts non-null, which is what the [NotNull] property contracts
            // and the Create methods rely on when they set members directly.
            AnonymousToken = DefaultAnonymousToken;
            KerberosToken = DefaultKerberosToken;
            UserNameToken = DefaultUserNameToken;
            X509CertificateToken = DefaultX509CertificateToken;
        }

        /// <summary>
        /// Initializes a new instance of this type as a copy of another instance.
        /// </summary>
        /// <param name="userIdentity">Source object to copy from.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UAUserIdentity([NotNull] UAUserIdentity userIdentity)
        {
            // Only the source's AnonymousToken is checked here; the other three tokens are passed
            // straight to their own copy constructors.
            if (userIdentity == null)
                throw new ArgumentNullException("userIdentity");
            if (userIdentity.AnonymousToken == null)
                throw new ArgumentException("The AnonymousToken must be specified in the UAUserIdentity.");
            // Each token is deep-copied through its copy constructor, so the new identity can be
            // changed without affecting the source.
            AnonymousToken = new UAAnonymousToken(userIdentity.AnonymousToken);
            KerberosToken = new UAKerberosToken(userIdentity.KerberosToken);
            UserNameToken = new UAUserNameToken(userIdentity.UserNameToken);
            X509CertificateToken = new UAX509CertificateToken(userIdentity.X509CertificateToken);
        }

        #endregion // Construction


        #region Operators

        /// <summary>
        /// Equality operator.
        /// </summary>
        public static bool operator==([CanBeNull] UAUserIdentity left, [CanBeNull] UAUserIdentity right)
        {
            // Delegates to the static object.Equals, which handles null on either side before
            // calling the overridden Equals.
            return Equals(left, right);
        }

        /// <summary>
        /// Inequality operator.
        /// </summary>
        public static bool operator!=([CanBeNull] UAUserIdentity left, [CanBeNull] UAUserIdentity right)
        {
            return !Equals(left, right);
        }

        #endregion // Operators

        #region "Create..." methods

        /// <summary>
        /// Creates a user identity which will cause an anonymous identity to be passed to the UA server.
        /// </summary>
        [NotNull]
        public static UAUserIdentity CreateAnonymousIdentity()
        {
            // Every Create method starts from defaults and then sets all four tokens explicitly.
            // The intended token is configured and the others hold empty values, so only one
            // identity kind is presented.
            UAUserIdentity instance = new UAUserIdentity();
            instance.AnonymousToken.IsConfigured = true;
            instance.KerberosToken.CustomNetworkCredential = true;  // ... just for the following not to interfere with serialization.
            instance.KerberosToken.NetworkCredential.UserName = "";
            instance.UserNameToken.UserName = "";
            instance.UserNameToken.Password = "";
            instance.X509CertificateToken.FileName = "";
            return instance;
        }

        /// <summary>
        /// Creates a user identity which will cause a Kerberos identity, derived from the current process context, to be passed to the UA server.
        /// </summary>
        [NotNull]
        public static UAUserIdentity CreateKerberosIdentity()
        {
            // CustomNetworkCredential is false, so the Kerberos identity comes from the current
            // process context rather than a stored credential.
            UAUserIdentity instance = new UAUserIdentity();
            instance.AnonymousToken.IsConfigured = false;
            instance.KerberosToken.CustomNetworkCredential = false;
            instance.UserNameToken.UserName = "";
            instance.UserNameToken.Password = "";
            instance.X509CertificateToken.FileName = "";
            return instance;
        }

        /// <summary>
        /// Creates a user identity which will cause a Kerberos identity, as extracted from the specified <see cref="NetworkCredential"/>,
        /// to be passed to the UA server.
        /// </summary>
        /// <param name="networkCredential">Network credential to get the identity from.</param>
        [NotNull, SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public static UAUserIdentity CreateKerberosIdentity([NotNull] NetworkCredential networkCredential)
        {
            // An empty user name is rejected because a configured Kerberos token from explicit
            // credentials needs one.
            if (networkCredential == null)
                throw new ArgumentNullException("networkCredential");
            if (string.IsNullOrEmpty(networkCredential.UserName))
                throw new ArgumentException("The user name must not be empty for a configured Kerberos user token.");

            UAUserIdentity instance = new UAUserIdentity();
            instance.AnonymousToken.IsConfigured = false;
            instance.KerberosToken.CustomNetworkCredential = true;
            // The caller's NetworkCredential object is stored by reference, not copied, so later
            // changes to it are seen by this identity.
            instance.KerberosToken.NetworkCredential = networkCredential;
            instance.UserNameToken.UserName = "";
            instance.UserNameToken.Password = "";
            instance.X509CertificateToken.FileName = "";
            return instance;
        }

        /// <summary>
        /// Creates a user identity which will cause a user name and password identity to be passed to the UA server.
        /// </summary>
        /// <param name="userName">User name, or the empty string for no user name.</param>
        /// <param name="password">Password, or the empty string for no password.</param>
        [NotNull]
        public static UAUserIdentity CreateUserNameIdentity([NotNull] string userName, [NotNull] string password)
        {
            if (userName == null)
                throw new ArgumentNullException("userName");
            if (password == null)
                throw new ArgumentNullException("password");
            // One of the two may be empty, but not both. For example, ("", "x") is accepted, while
            // ("", "") throws.
            if ((string.IsNullOrEmpty(userName)) && (string.IsNullOrEmpty(password)))
                throw new ArgumentException("Either the user name, or the password (or both) must not be empty for a configured user name identity.");

            UAUserIdentity instance = new UAUserIdentity();
            instance.AnonymousToken.IsConfigured = false;
            instance.KerberosToken.CustomNetworkCredential = true;
            instance.KerberosToken.NetworkCredential.UserName = "";
            instance.UserNameToken.UserName = userName;
            instance.UserNameToken.Password = password;
            instance.X509CertificateToken.FileName = "";
            return instance;
        }

        /// <summary>
        /// Creates a user identity which will cause an X.509 certificate-based identity to be passed to the UA server.
        /// </summary>
        /// <param name="fileName">Private key file of the X.509 certificate, or the empty string when private key is embedded in the certificate file.</param>
        /// <param name="password">Password for the private key file, or the empty string for no password.</param>
        [NotNull]
        public static UAUserIdentity CreateX509CertificateIdentity([NotNull] string fileName, [NotNull] string password)
        {
            if (fileName == null)
                throw new ArgumentNullException("fileName");
            if (password == null)
                throw new ArgumentNullException("password");
            // The certificate file name is mandatory. The password may be the empty string.
            if (string.IsNullOrEmpty(fileName))
                throw new ArgumentException("The name of a certificate file must not be empty for a configured X509 certificate token.");

            UAUserIdentity instance = new UAUserIdentity();
            instance.AnonymousToken.IsConfigured = false;
            instance.KerberosToken.CustomNetworkCredential = true;
            instance.KerberosToken.NetworkCredential.UserName = "";
            instance.UserNameToken.UserName = "";
            instance.UserNameToken.Password = "";
            // The password argument is validated above and stored on the X.509 certificate token.
            instance.X509CertificateToken.FileName = fileName;
            instance.X509CertificateToken.Password = password;
            return instance;
        }

        #endregion // "Create..." methods


        #region Auxiliary

        /// <summary>
        /// Default value for the AnonymousToken property.
        /// </summary>
        [NotNull]
        private static UAAnonymousToken DefaultAnonymousToken
        {
            // A new token is returned on every read, so instances and Reset calls never share a
            // default object. Mutating one identity's token cannot leak into another.
            get { return new UAAnonymousToken(); }
        }

        /// <summary>
        /// Default value for the KerberosToken property.
        /// </summary>
        [NotNull]
        private static UAKerberosToken DefaultKerberosToken
        {
            get { return new UAKerberosToken(); }
        }

        /// <summary>
        /// Default value for the UserNameToken property.
        /// </summary>
        [NotNull]
        private static UAUserNameToken DefaultUserNameToken
        {
            get { return new UAUserNameToken(); }
        }

        /// <summary>
        /// Default value for the X509CertificateToken property.
        /// </summary>
        [NotNull]
        private static UAX509CertificateToken DefaultX509CertificateToken
        {
            get { return new UAX509CertificateToken(); }
        }

        #endregion // Auxiliary


        #region Public Properties

        /// <summary>
        /// An anonymous user token.
        /// </summary>
        [Description("An anonymous user token.")]
        [NotNull]
        public UAAnonymousToken AnonymousToken
        {
            get { return mAnonymousToken; }
            set
            {
                // Setters reject null under code contracts, preserving the rule that all four
                // tokens are always present for Equals, GetHashCode and ToString.
                System.Diagnostics.Contracts.Contract.Requires(value != null);
                mAnonymousToken = value;
            }
        }

        /// <summary>
        /// A Kerberos (issued) user token.
        /// </summary>
        [Description("A Kerberos (issued) user token.")]
        [NotNull]
        public UAKerberosToken KerberosToken
        {
            get { return mKerberosToken; }
            set
            {
                System.Diagnostics.Contracts.Contract.Requires(value != null);
                mKerberosToken = value;
            }
        }

        /// <summary>
        /// A user name token (with optional password).
        /// </summary>
        [Description("A user name token (with optional password).")]
        [NotNull]
        public UAUserNameToken UserNameToken
        {
            get { return mUserNameToken; }
            set
            {
                System.Diagnostics.Contracts.Contract.Requires(value != null);
                mUserNameToken = value;
            }
        }

        /// <summary>
        /// A user token represented by an X.509 certificate.
        /// </summary>
        [Description("A user token represented by an X.509 certificate.")]
        [NotNull]
        public UAX509CertificateToken X509CertificateToken
        {
            get { return mX509CertificateToken; }
            set
            {
                System.Diagnostics.Contracts.Contract.Requires(value != null);
                mX509CertificateToken = value;
            }
        }

        #endregion // Public Properties


        #region Overrides of Object

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        public override bool Equals([CanBeNull] object obj)
        {
            // A null argument is never equal. Reference identity short-circuits the member-wise
            // comparison.
            if (ReferenceEquals(null, obj))
                return false;
            if (ReferenceEquals(this, obj))
                return true;
            // An exact type match is required, so a derived instance never equals a base instance
            // even with identical tokens. This keeps Equals symmetric across the hierarchy.
            if (obj.GetType() != this.GetType())
                return false;
            return MembersEqual((UAUserIdentity) obj);
        }

        /// <summary>
        /// Gets the hash code.
        /// </summary>
        public override int GetHashCode()
        {
            // Each token's hash is folded in by multiplying the running value by 397 and XOR-ing
            // the next one, so the same tokens in different properties give different results.
            // Overflow wraps silently in the default unchecked context. The result must stay
            // consistent with MembersEqual, so a token added there must be added here too.
            int hashCode = AnonymousToken.GetHashCode();
            hashCode = (hashCode * 397) ^ KerberosToken.GetHashCode();
            hashCode = (hashCode * 397) ^ UserNameToken.GetHashCode();
            hashCode = (hashCode * 397) ^ X509CertificateToken.GetHashCode();
            return hashCode;
        }

        /// <summary>
        /// Returns a human-readable string representation of this object.
        /// </summary>
        [NotNull]
        public override string ToString()
        {
            // Configured tokens are listed in a fixed order: Anonymous, Kerberos, UserName,
            // X509Certificate. For example, only the user name token configured gives
            // "(UserName)", and none configured gives "()".
            List<string> components = new List<string>();
            if (AnonymousToken.IsConfigured)
                components.Add("Anonymous");
            if (KerberosToken.IsConfigured)
                components.Add("Kerberos");
            if (UserNameToken.IsConfigured)
                components.Add("UserName");
            if (X509CertificateToken.IsConfigured)
                components.Add("X509Certificate");
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "({0})", StringUtilities.FromElements(components, ", "));
        }

        #endregion // Overrides of Object

        #region Handling of members

        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected bool MembersEqual([NotNull] UAUserIdentity other)
        {
            // MembersEqual is protected and callable by derived types, so it guards against null
            // itself instead of relying on Equals.
            if (other == null)
                throw new ArgumentNullException("other");
            // Equality is member-wise over all four tokens. Two identities are equal only if every
            // token agrees, including the tokens that are not configured.
            return AnonymousToken.Equals(other.AnonymousToken)
                && KerberosToken.Equals(other.KerberosToken)
                && UserNameToken.Equals(other.UserNameToken)
                && X509CertificateToken.Equals(other.X509CertificateToken);
        }

        /// <summary>
        /// Reset methods pair with the ShouldSerialize methods below. They restore a fresh default
        /// token for the designer's reset command.
        /// </summary>
        protected void ResetAnonymousToken()
        {
            AnonymousToken = DefaultAnonymousToken;
        }

        protected void ResetKerberosToken()
        {
            KerberosToken = DefaultKerberosToken;
        }

        protected void ResetUserNameToken()
        {
            UserNameToken = DefaultUserNameToken;
        }

        protected void ResetX509CertificateToken()
        {
            X509CertificateToken = DefaultX509CertificateToken;
        }

        /// <summary>
        /// Designer and serializer hook: the property is written only when it differs from a
        /// freshly built default token. Whether that is a value or a reference comparison depends
        /// on the token type's != operator.
        /// </summary>
        protected bool ShouldSerializeAnonymousToken()
        {
            return AnonymousToken != DefaultAnonymousToken;
        }

        protected bool ShouldSerializeKerberosToken()
        {
            return KerberosToken != DefaultKerberosToken;
        }

        protected bool ShouldSerializeUserNameToken()
        {
            return UserNameToken != DefaultUserNameToken;
        }

        protected bool ShouldSerializeX509CertificateToken()
        {
            return X509CertificateToken != DefaultX509CertificateToken;
        }

        #endregion // Handling of members


        #region Fields

        private UAAnonymousToken mAnonymousToken;
        private UAKerberosToken mKerberosToken;
        private UAUserNameToken mUserNameToken;
        private UAX509CertificateToken mX509CertificateToken;

        #endregion // Fields
    }
}
