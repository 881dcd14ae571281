using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Net.Security;
using System.Runtime.InteropServices;
using System.Security.Cryptography.X509Certificates;
using System.Security.Principal;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Extensions;
using BriviNex.BaseLib.Testing;

namespace BriviNex.BaseLib.IdentityModel.User
{
    /// <summary>
    /// Encapsulates information about token policies for a given <see cref="BriviNex.BaseLib.IdentityModel.User.Token Token"/> type.
    /// </summary>
    /// <seealso cref="BriviNex.BaseLib.IdentityModel.User.TokenInfo"/>
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [ComVisible(false)]
    public partial class TokenInfoPolicy
    {
        #region Public Constructors

        /// <summary>
        /// Creates an instance of the class initialized to default values.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public TokenInfoPolicy()
            : this(String.Empty)
        {
        }

        /// <summary>
        /// Creates an instance of the class initialized to default values.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public TokenInfoPolicy([NotNull] string tokenProfile)
        {
            // The default constructor passes an empty string, so an empty profile is the default
            // value and null is not.
            ContractUtils.RequiresNotNull(tokenProfile, nameof(tokenProfile));

            // Initialized to empty rather than left null, so the invariant holds from
            // construction.
            this.ServicePrincipalName = String.Empty;
            this.TokenProfile = tokenProfile;
        }

        #endregion Public Constructors

        #region Public Properties

        /// <summary>
        /// SPN (Service Principal Name) associated with the server hosting the endpoint.
        /// </summary>
        /// <value>
        /// Service principal name.
        /// </value>
        [Testing.InvalidValue(null, typeof(ArgumentNullException))]
        [NotNull]
        public string ServicePrincipalName
        {
            // The setter has no null check of its own; the non-null rule is stated only by the
            // contract invariant.
            get;
            set;
        }

        /// <summary>
        /// URI of the token profile.
        /// </summary>
        /// <value>
        /// The token profile URI.
        /// </value>
        [Testing.InvalidValue(null, typeof(ArgumentNullException))]
        [NotNull]
        public string TokenProfile
        {
            get;
            set;
        }
        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>
        /// The string representation.
        /// </returns>
        public override string ToString()
        {
            // Can be an empty string for an instance made with the default constructor.
            return this.TokenProfile;
        }

        #endregion Public Methods

        #region Contracts

        [ContractInvariantMethod, UsedImplicitly]
        private void ObjectInvariant()
        {
            // Both strings must stay non-null; an empty string is allowed.
            Contract.Invariant(this.ServicePrincipalName != null);
            Contract.Invariant(this.TokenProfile != null);
        }

        #endregion
    }
}
