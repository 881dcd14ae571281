using System;
using System.Diagnostics.CodeAnalysis;
using JetBrains.Annotations;
using Opc.Ua;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Contracts;

namespace BriviNex.EasyOpc.UA
{
    /// <summary>
    /// Represents a policy for selecting user token during session activation.
    /// EasyOPC 5.13 or newer needs to be compatible with other token types, therefore this type is not
    /// original <c>abstract</c> base class of <see cref="UAAnonymousToken"/>,
    /// <see cref="UANamePasswordToken"/> and <see cref="UACertificateToken"/>.
    /// </summary>
    [Serializable]
    [Designable]
    public class UATokenSelectionPolicy
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UATokenSelectionPolicy"/> class.
        /// </summary>
        public UATokenSelectionPolicy()
        {
            // Nothing explicit here.
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UATokenSelectionPolicy"/> class as a copy of the
        /// specified <see cref="UATokenSelectionPolicy"/> instance.
        /// </summary>
        /// <param name="tokenSelectionPolicy">The token selection policy.</param>
        public UATokenSelectionPolicy([NotNull] UATokenSelectionPolicy tokenSelectionPolicy)
        {
            // This type has no state, so the copy constructor only validates its argument.
            ContractUtils.RequiresNotNull(tokenSelectionPolicy, "tokenSelectionPolicy");
        }

        /// <summary>
        /// Implements the operator ==.
        /// </summary>
        public static Boolean operator ==([CanBeNull] UATokenSelectionPolicy left, [CanBeNull] UATokenSelectionPolicy right)
        {
            // This calls the static Object.Equals, so two nulls compare equal.
            return Equals(left, right);
        }

        /// <summary>
        /// Implements the operator !=.
        /// </summary>
        public static Boolean operator !=([CanBeNull] UATokenSelectionPolicy left, [CanBeNull] UATokenSelectionPolicy right)
        {
            return !Equals(left, right);
        }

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
            // With no members to compare, any two instances of the exact same type are equal.
            if (obj.GetType() != GetType())
                return false;
            return MembersEqual((UATokenSelectionPolicy) obj);
        }

        /// <summary>
        /// Returns the hash code.
        /// </summary>
        public override Int32 GetHashCode()
        {
            // A constant hash is consistent with Equals, because all instances of one type compare
            // equal.
            return 0;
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
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        protected Boolean MembersEqual([NotNull] UATokenSelectionPolicy other)
        {
            ContractUtils.RequiresNotNull(other, "other");

            // There are no members to compare, so any two non-null instances are equal.
            return
                true
                ;
        }

        /// <summary>
        /// Returns the User Identity object to pass to SDK.
        /// </summary>
        /// <param name="sdkEndpointDescription">The SDK endpoint description.</param>
        /// <param name="userIdentity">The user identity.</param>
        [NotNull]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        internal Func<IUserIdentity> SelectSdkUserIdentityFunction(
            [NotNull] EndpointDescription sdkEndpointDescription, [NotNull] UAUserIdentity userIdentity)
        {
            ContractUtils.RequiresNotNull(sdkEndpointDescription, "sdkEndpointDescription");
            ContractUtils.RequiresNotNull(userIdentity, "userIdentity");
            ContractUtils.EnsuresNotNullResult<Func<IUserIdentity>>();

            Func<IUserIdentity> selectSdkUserIdentityFunction;

            // A null policy collection falls through to the anonymous fallback below instead of
            // throwing.
            var userTokenPolicies = sdkEndpointDescription.UserIdentityTokens;
            // Should always be not null.
            if (userTokenPolicies != null)
            {
                var tokens = userIdentity.Tokens;
                // Should always be not null.
                if (tokens != null)
                    foreach (var userToken in tokens)
                    {
                        if (userToken != null)
                        {
                            foreach (var userTokenPolicy in userTokenPolicies)
                            {
                                if (userTokenPolicy != null)
                                {
                                    if (userToken.IsMatchingSdkUserTokenPolicy(userTokenPolicy))
                                    {
                                        // The matched token and policy are copied into locals so
                                        // the delegate captures fixed values rather than the loop
                                        // variables.
                                        var selectedUserToken = userToken;
                                        var selectedSdkUserTokenPolicy = userTokenPolicy;
                                        // Only a deferred factory is returned here;
                                        // MakeSdkUserIdentity runs when the delegate is invoked,
                                        // so its exceptions surface at that point.
                                        selectSdkUserIdentityFunction = delegate
                                        {
                                            return selectedUserToken.MakeSdkUserIdentity(sdkEndpointDescription,
                                                selectedSdkUserTokenPolicy);
                                        };
                                        return selectSdkUserIdentityFunction;
                                    }
                                }
                            }
                        }
                        // else this should not happen unless someone manipulated the contents,
                        // but we are using the token in default case as well.
                    }
                // else this should not happen unless someone manipulated the contents,
                // but we are using the token in default case as well.
            }
            // else this should not happen unless someone manipulated the contents,
            // but we are using the token in default case as well.

            // No suitable match was found. Fall back on anonymous identity to match the behavior of
            // OPC UA DataAccess Client Kit 4.30 and older, or of other code that was
            // handling an abstract base class incorrectly. Hopefully we do not get here.
            // UserIdentityToken.cs in UA Foundation Reference assembly (Opc.Ua.Core.dll) has
            // this hard-coded - it has UserTokenType, but that does not help us to fine-grain selection
            // in case there are multiple User Token Policies.

            selectSdkUserIdentityFunction = delegate
            {
                return null;
            };
            return selectSdkUserIdentityFunction; // An anonymous identity is created internally in SDK.
        }

        #endregion
    }
}
