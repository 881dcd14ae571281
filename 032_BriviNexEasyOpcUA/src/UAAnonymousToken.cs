using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using JetBrains.Annotations;
using Opc.Ua;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Contracts;
using BriviNex.BaseLib.Testing;

namespace BriviNex.EasyOpc.UA
{
    /// <summary>
    /// Represents the anonymous user token.
    /// </summary>
    [Serializable]
    [Designable]
    [Instances(typeof(UAAnonymousToken))]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Instances("BriviNex.EasyOpcUAFactory.UAAnonymousTokenInstances, BriviNex.EasyOpcUAFactory, " + SolutionInfo.FullVersionAndToken)]
    public class UAAnonymousToken : UAUserToken
    {
        /// <summary>
        /// Default value for the <see cref="IsConfigured"/> property.
        /// </summary>
        public const Boolean DefaultIsConfigured = false;

        /// <summary>
        /// Initializes a new instance of the <see cref="UAAnonymousToken"/> class.
        /// </summary>
        public UAAnonymousToken()
        {
            // A new token is not usable as an identity until IsConfigured is set to true.
            IsConfigured = DefaultIsConfigured;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UAAnonymousToken"/> class as a copy of the
        /// specified <see cref="UAAnonymousToken"/> instance.
        /// </summary>
        /// <param name="anonymousToken">The anonymous token.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public UAAnonymousToken([NotNull] UAAnonymousToken anonymousToken)
        {
            // ContractUtils rejects a null argument here; the null test below still guards the
            // copy.
            ContractUtils.RequiresNotNull(anonymousToken, "anonymousToken");

            if (anonymousToken != null)
                IsConfigured = anonymousToken.IsConfigured;
        }

        /// <summary>
        /// Implements the operator ==.
        /// </summary>
        public static Boolean operator ==([CanBeNull] UAAnonymousToken left, [CanBeNull] UAAnonymousToken right)
        {
            // This calls the static Object.Equals, which handles null operands.
            return Equals(left, right);
        }

        /// <summary>
        /// Implements the operator !=.
        /// </summary>
        public static Boolean operator !=([CanBeNull] UAAnonymousToken left, [CanBeNull] UAAnonymousToken right)
        {
            return !Equals(left, right);
        }

        /// <summary>
        /// Determines whether the anonymous token is configured and can be used as user identity.
        /// </summary>
        [RefreshProperties(RefreshProperties.All)]
        [Category("Classification")]
        [DefaultValue(DefaultIsConfigured)]
        [Description("Determines whether the anonymous token is configured and can be used as user identity.")]
        public Boolean IsConfigured { get; set; }

        #region 'value type' overrides

        /// <summary>
        /// Indicates whether the anonymous token is null.
        /// </summary>
        [Browsable(false)]
        [DefaultValue(true)]
        public override Boolean IsNull
        {
            // An unconfigured token counts as null, which ties IsNull to the DefaultValue(true)
            // attribute, since IsConfigured defaults to false.
            get { return !IsConfigured; }
        }

        #endregion
        #region 'object' overrides

        /// <summary>
        /// Test for equality with another object.
        /// </summary>
        /// <param name="obj">The other object to test for equality.</param>
        public override Boolean Equals([CanBeNull] Object obj)
        {
            if (ReferenceEquals(null, obj))
                return false;
            if (ReferenceEquals(this, obj))
                return true;
            if (obj.GetType() != GetType())
                return false;
            return MembersEqual((UAAnonymousToken) obj);
        }

        /// <summary>
        /// Returns the hash code.
        /// </summary>
        public override Int32 GetHashCode()
        {
            unchecked
            {
                // The base hash is always 0, so the result is 0 * 397 ^ hash(IsConfigured), which
                // reduces to the Boolean's own hash.
                return (base.GetHashCode() * 397) ^ IsConfigured.GetHashCode();
            }
        }

        /// <summary>
        /// Returns an string that represents this object.
        /// </summary>
        [NotNull]
        public override String ToString()
        {
            // ToString reports only the configured state; there is no other data to show.
            if (IsConfigured)
                return "Configured";
            else
                return "NotConfigured";
        }

        #endregion
        #region Non-public members

        /// <summary>
        /// Returns a value indicating whether this instance is equal to the other instance.
        /// </summary>
        /// <param name="other">The other instance to compare with this instance.</param>
        /// <returns>
        /// True if the two instances are equal.
        /// </returns>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected Boolean MembersEqual([NotNull] UAAnonymousToken other)
        {
            ContractUtils.RequiresNotNull(other, "other");

            // Equality depends only on IsConfigured, beyond the stateless base.
            return
                true
                && base.MembersEqual(other)
                && (IsConfigured == other.IsConfigured)
                ;
        }

        /// <summary>
        /// Returns the User Identity object to pass to SDK.
        /// </summary>
        /// <param name="sdkEndpointDescription">The SDK endpoint description.</param>
        /// <param name="sdkUserTokenPolicy">The SDK user token policy.</param>
        [NotNull]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        internal override UserIdentity MakeSdkUserIdentity(
            [NotNull] EndpointDescription sdkEndpointDescription, [NotNull] UserTokenPolicy sdkUserTokenPolicy)
        {
            // Creating an identity from an unconfigured token throws, so a selection policy that
            // matches this token must not invoke the factory unless it is configured.
            if (!IsConfigured)
                throw new InvalidOperationException(Resource1.UAAnonymousToken_MakeSdkUserIdentity_NotConfigured);

            // An anonymous token carries no credentials, so sdkEndpointDescription and
            // sdkUserTokenPolicy are not needed to build it.
            UserIdentityToken sdkUserIdentityToken = new AnonymousIdentityToken();

            UserIdentity sdkUserIdentity = new UserIdentity(sdkUserIdentityToken);

            return sdkUserIdentity;
        }

        #endregion
    }
}
