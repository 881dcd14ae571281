/*
 * Describes the user identity a UA client can present, as four token objects: anonymous, Kerberos,
 * user name and X.509 certificate. The constructors fill all four slots, either with fresh default
 * tokens or with copies of another identity's tokens, and the invariant requires each slot to stay
 * non-null. The static factory methods leave one token as the chosen one and clear Master on the
 * other three, filling in credentials where given. Equality, hashing, the ShouldSerialize methods
 * and ToString defer to the token types' own operators, GetHashCode and IsConfigured.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Globalization;
using System.Net;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Contracts;
using BriviNex.BaseLib.Testing;
using BriviNex.BaseLib.Utilities;

namespace BriviNex.EasyOpc.UA
{
    /// <summary>
    /// Token properties are designer-serialized by content, so a designer writes the members of the
    /// existing token objects rather than creating new token instances.
    /// </summary>
    [Serializable, Designable]
    [Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Instances(typeof(UAUserIdentity))]
    [Instances("BriviNex.EasyOpcUAFactory.UAUserIdentityInstances, BriviNex.EasyOpcUAFactory, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public class UAUserIdentity
    {
        #region Constructors
        // Parameterless constructor for serialization
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UAUserIdentity()
        //
        // Default constructor.
        //
        {
            // Each Default getter builds a new token, so two identities never share a default
            // token object and changing one leaves the other alone.
            AnonymousToken = DefaultAnonymousToken;
            KerberosToken = DefaultKerberosToken;
            UserNameToken = DefaultUserNameToken;
            X509CertificateToken = DefaultX509CertificateToken;
        } // UAUserIdentity

        /// <summary>
        /// Each token is rebuilt through its own copy constructor, so the new identity holds its
        /// own token objects rather than the source's references.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public UAUserIdentity([NotNull] UAUserIdentity userIdentity)
        //
        // Copy constructor.
        //
        {
            // The copy constructor checks its argument and then copies each token through the
            // token's own copy constructor.
            ContractUtils.RequiresNotNull(userIdentity, "userIdentity");
            // A source identity without an anonymous token is rejected with ArgumentException
            // before any copying starts; the other three tokens get no separate check here.
            Contract.Requires<System.ArgumentException>(userIdentity.AnonymousToken != null,
                "The AnonymousToken must be specified in the UAUserIdentity.");
            AnonymousToken = new UAAnonymousToken(userIdentity.AnonymousToken);
            KerberosToken = new UAKerberosToken(userIdentity.KerberosToken);
            UserNameToken = new UAUserNameToken(userIdentity.UserNameToken);
            X509CertificateToken = new UAX509CertificateToken(userIdentity.X509CertificateToken);
        } // UAUserIdentity
        #endregion

        #region Operators
        /// <summary>
        /// Delegates to the static object.Equals: two nulls are equal, one null is unequal, and
        /// otherwise the overridden Equals decides.
        /// </summary>
        public static bool operator ==([CanBeNull] UAUserIdentity left, [CanBeNull] UAUserIdentity right)
        //
        // Equality operator.
        // Works correctly also on null values (unlike compiler created version).
        //
        {
            return Equals(left, right);
        } // op_Equality

        /// <summary>
        /// Same null handling as the equality operator, with the result negated.
        /// </summary>
        public static bool operator !=([CanBeNull] UAUserIdentity left, [CanBeNull] UAUserIdentity right)
        //
        // Inequality operator.
        // Works correctly also on null values (unlike compiler created version).
        //
        {
            return !Equals(left, right);
        } // op_Inequality
        #endregion

        #region Static methods
        [NotNull]
        public static UAUserIdentity CreateAnonymousIdentity()
        //
        // Creates a user identity with just an anonymous token.
        //
        {
            ContractUtils.EnsuresNotNullResult<UAUserIdentity>();

            // The nested initializer syntax sets Master on the token objects the default
            // constructor has already created instead of replacing them; the anonymous token keeps
            // its default state.
            return new UAUserIdentity
            {
                KerberosToken = { Master = false },
                UserNameToken = { Master = false },
                X509CertificateToken = { Master = false }
            };
        } // CreateAnonymousIdentity

        [NotNull]
        public static UAUserIdentity CreateKerberosIdentity()
        //
        // Creates a user identity with just a Kerberos token.
        //
        {
            ContractUtils.EnsuresNotNullResult<UAUserIdentity>();

            // Same pattern as the anonymous factory, but here the Kerberos token keeps its default
            // state, with no user name or password set.
            return new UAUserIdentity
            {
                AnonymousToken = { Master = false },
                UserNameToken = { Master = false },
                X509CertificateToken = { Master = false }
            };
        } // CreateKerberosIdentity

        [NotNull]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public static UAUserIdentity CreateKerberosIdentity([NotNull] NetworkCredential networkCredential)
        //
        // Creates a user identity with just a Kerberos token, based on the specified credentials.
        //
        {
            // A null credential or an empty user name is rejected before any identity is built.
            ContractUtils.RequiresNotNull(networkCredential, "networkCredential");
            Contract.Requires<System.ArgumentException>(!String.IsNullOrEmpty(networkCredential.UserName),
                "The user name must not be empty for a configured Kerberos user token.");
            ContractUtils.EnsuresNotNullResult<UAUserIdentity>();

            // Starts from the parameterless Kerberos factory, so the other three tokens already
            // have Master cleared, then copies the user name and password into the existing
            // Kerberos token.
            UAUserIdentity userIdentity = CreateKerberosIdentity();
            userIdentity.KerberosToken.UserName = networkCredential.UserName;
            userIdentity.KerberosToken.Password = networkCredential.Password;
            return userIdentity;
        } // CreateKerberosIdentity

        [NotNull]
        public static UAUserIdentity CreateUserNameIdentity([NotNull] string userName, [NotNull] string password)
        //
        // Creates a user identity with just a user name token and password.
        //
        {
            ContractUtils.RequiresNotNull(userName, "userName");
            ContractUtils.RequiresNotNull(password, "password");
            // At least one of the two strings must be non-empty: ("user", "") and ("", "secret")
            // pass, while ("", "") throws ArgumentException; nulls are already rejected by the
            // checks above.
            Contract.Requires<System.ArgumentException>(
                (!String.IsNullOrEmpty(userName)) || (!String.IsNullOrEmpty(password)),
                "Either the user name, or the password (or both) must not be empty for a configured user name identity.");
            ContractUtils.EnsuresNotNullResult<UAUserIdentity>();

            // Unlike the anonymous and Kerberos factories, Master is set to true explicitly on the
            // chosen token, together with the credentials.
            return new UAUserIdentity
            {
                AnonymousToken = { Master = false },
                KerberosToken = { Master = false },
                UserNameToken = { Master = true, UserName = userName, Password = password },
                X509CertificateToken = { Master = false }
            };
        } // CreateUserNameIdentity

        [NotNull]
        public static UAUserIdentity CreateX509CertificateIdentity([NotNull] string fileName, [NotNull] string password)
        //
        // Creates a user identity with just an X509 certificate token; loads certificate from file.
        //
        {
            ContractUtils.RequiresNotNull(fileName, "fileName");
            ContractUtils.RequiresNotNull(password, "password");
            // An empty file name is rejected before any file access; the password may be empty but
            // not null.
            Contract.Requires<System.ArgumentException>(!String.IsNullOrEmpty(fileName),
                "The name of a certificate file must not be empty for a configured X509 certificate token.");
            ContractUtils.EnsuresNotNullResult<UAUserIdentity>();

            // The certificate is loaded before the identity is created, so if LoadFromFile throws,
            // the exception reaches the caller and no identity is returned.
            UAX509CertificateToken x509CertificateToken = new UAX509CertificateToken();
            x509CertificateToken.Master = true;
            x509CertificateToken.LoadFromFile(fileName, password);
            // The X509 slot is replaced with the loaded token, discarding the default token the
            // constructor created, while the other three tokens are modified in place.
            return new UAUserIdentity
            {
                AnonymousToken = { Master = false },
                KerberosToken = { Master = false },
                UserNameToken = { Master = false },
                X509CertificateToken = x509CertificateToken
            };
        } // CreateX509CertificateIdentity
        #endregion

        #region Automatic properties
        /// <summary>
        /// Each read returns a new token; the constructor, the Reset methods and the
        /// ShouldSerialize methods all rely on getting a fresh default each time.
        /// </summary>
        [NotNull]
        private static UAAnonymousToken DefaultAnonymousToken
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UAAnonymousToken>();

                return new UAAnonymousToken();
            } // get
        } // DefaultAnonymousToken

        [NotNull]
        private static UAKerberosToken DefaultKerberosToken
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UAKerberosToken>();

                return new UAKerberosToken();
            } // get
        } // DefaultKerberosToken

        [NotNull]
        private static UAUserNameToken DefaultUserNameToken
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UAUserNameToken>();

                return new UAUserNameToken();
            } // get
        } // DefaultUserNameToken

        [NotNull]
        private static UAX509CertificateToken DefaultX509CertificateToken
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UAX509CertificateToken>();

                return new UAX509CertificateToken();
            } // get
        } // DefaultX509CertificateToken
        #endregion

        #region Properties
        /// <summary>
        /// RefreshProperties.All makes a property grid re-read every property after this one
        /// changes.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [NotNull]
        [Description("An anonymous user token.")]
        [RefreshProperties(RefreshProperties.All)]
        public UAAnonymousToken AnonymousToken
        //
        // The anonymous token.
        //
        { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [NotNull]
        [Description("A Kerberos (issued) user token.")]
        [RefreshProperties(RefreshProperties.All)]
        public UAKerberosToken KerberosToken
        //
        // The Kerberos (issued) token.
        //
        { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [NotNull]
        [Description("A user name token (with optional password).")]
        [RefreshProperties(RefreshProperties.All)]
        public UAUserNameToken UserNameToken
        //
        // The user name token.
        //
        { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [NotNull]
        [Description("A user token represented by an X.509 certificate.")]
        [RefreshProperties(RefreshProperties.All)]
        public UAX509CertificateToken X509CertificateToken
        //
        // The X509 certificate token.
        //
        { get; set; }
        #endregion

        #region Equality, ToString and hash code overrides

        /// <summary>
        /// Comparing exact runtime types keeps equality symmetric between a base instance and a
        /// derived one; the token comparison itself is done in MembersEqual.
        /// </summary>
        public override bool Equals([CanBeNull] object obj)
        //
        // Determines whether the specified object is equivalent to the current object.
        //
        {
            if (ReferenceEquals(null, obj)) return (false);
            if (ReferenceEquals(this, obj)) return (true);
            // Different than usual, because of derived classes
            if (obj.GetType() != GetType()) return (false);
            return (MembersEqual((UAUserIdentity)obj));
        } // Equals

        public override int GetHashCode()
        //
        // Returns a hash code for this instance.
        //
        {
            // Combines the four token hashes in the same order MembersEqual compares them: with
            // hashes A, K, U and X the result is (((A*397)^K)*397^U)*397^X, wrapping on overflow
            // inside the unchecked block.
            int hashCode = AnonymousToken.GetHashCode();
            unchecked
            {
                hashCode = (hashCode*397) ^ KerberosToken.GetHashCode();
                hashCode = (hashCode*397) ^ UserNameToken.GetHashCode();
                hashCode = (hashCode*397) ^ X509CertificateToken.GetHashCode();
            } // unchecked
            return (hashCode);
        } // GetHashCode

        [NotNull]
        public override string ToString()
        {
            // Collects the names of the tokens whose IsConfigured is true, in a fixed order, and
            // joins them with ", " inside parentheses, for example (Anonymous, UserName); the
            // invariant culture keeps the output the same on every machine.
            List<string> masterList = new List<string>();
            if (AnonymousToken.IsConfigured)
                masterList.Add("Anonymous");
            if (KerberosToken.IsConfigured)
                masterList.Add("Kerberos");
            if (UserNameToken.IsConfigured)
                masterList.Add("UserName");
            if (X509CertificateToken.IsConfigured)
                masterList.Add("X509Certificate");
            return String.Format(CultureInfo.InvariantCulture, "({0})",
                                 StringUtilities.FromElements(masterList, ", "));
        } // ToString
        #endregion

        #region Utility methods
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected bool MembersEqual([NotNull] UAUserIdentity other)
        //
        // Determines whether the members of this object are equal to the members of the specified object.
        //
        {
            ContractUtils.RequiresNotNull(other, "other");

            // Uses the token types' == operators, so whether two identities are equal depends on
            // how each token type defines equality.
            return (
                (AnonymousToken == other.AnonymousToken) &&
                    (KerberosToken == other.KerberosToken) &&
                        (UserNameToken == other.UserNameToken) &&
                            (X509CertificateToken == other.X509CertificateToken)
                );
        } // MembersEqual

        #region Automatic property management
        /// <summary>
        /// The Reset and ShouldSerialize methods follow the component model naming pattern for each
        /// token property, which a property grid uses to restore the default and to decide whether
        /// to persist the value. Each Reset installs a new default token rather than changing the
        /// current one.
        /// </summary>
        protected void ResetAnonymousToken()
        //
        // Restores the default value of the AnonymousToken property.
        //
        {
            AnonymousToken = DefaultAnonymousToken;
        } // ResetAnonymousToken

        protected void ResetKerberosToken()
        //
        // Restores the default value of the KerberosToken property.
        //
        {
            KerberosToken = DefaultKerberosToken;
        } // ResetKerberosToken

        protected void ResetUserNameToken()
        //
        // Restores the default value of the UserNameToken property.
        //
        {
            UserNameToken = DefaultUserNameToken;
        } // ResetUserNameToken

        protected void ResetX509CertificateToken()
        //
        // Restores the default value of the X509CertificateToken property.
        //
        {
            X509CertificateToken = DefaultX509CertificateToken;
        } // ResetX509CertificateToken

        protected bool ShouldSerializeAnonymousToken()
        //
        // Determines whether the AnonymousToken property should be serialized.
        //
        {
            // Compares against a newly created default token with the token type's != operator; a
            // true result means the current token is written out.
            return AnonymousToken != DefaultAnonymousToken;
        } // ShouldSerializeAnonymousToken

        protected bool ShouldSerializeKerberosToken()
        //
        // Determines whether the KerberosToken property should be serialized.
        //
        {
            return KerberosToken != DefaultKerberosToken;
        } // ShouldSerializeKerberosToken

        protected bool ShouldSerializeUserNameToken()
        //
        // Determines whether the UserNameToken property should be serialized.
        //
        {
            return UserNameToken != DefaultUserNameToken;
        } // ShouldSerializeUserNameToken

        protected bool ShouldSerializeX509CertificateToken()
        //
        // Determines whether the X509CertificateToken property should be serialized.
        //
        {
            return X509CertificateToken != DefaultX509CertificateToken;
        } // ShouldSerializeX509CertificateToken
        #endregion
        #endregion

        #region Contract invariants
        [UsedImplicitly]
        [ContractInvariantMethod]
        private void ObjectInvariant()
        {
            // Checked by the Code Contracts runtime at the exit of public members when runtime
            // checking is enabled; assigning null to any token property violates it.
            Contract.Invariant(AnonymousToken != null);
            Contract.Invariant(KerberosToken != null);
            Contract.Invariant(UserNameToken != null);
            Contract.Invariant(X509CertificateToken != null);
        } // ObjectInvariant
        #endregion
    } // UAUserIdentity
} // BriviNex.EasyOpc.UA
