/*
 * Gives the Code Contracts tools the contract that every override of
 * UAUserToken.MakeSdkUserIdentity carries. Both the endpoint description and the user token policy
 * must be non-null, and the returned UserIdentity is non-null.
 */
using System.Diagnostics.Contracts;

using JetBrains.Annotations;

using Opc.Ua;

using BriviNex.BaseLib.Contracts;

namespace BriviNex.EasyOpc.UA
{
    [ContractClassFor(typeof(UAUserToken))]
    internal abstract class UAUserTokenContract : UAUserToken
    {
        [NotNull]
        internal override UserIdentity MakeSdkUserIdentity([NotNull] EndpointDescription sdkEndpointDescription, [NotNull] UserTokenPolicy sdkUserTokenPolicy)
        {
            ContractUtils.RequiresNotNull(sdkEndpointDescription, "sdkEndpointDescription");
            ContractUtils.RequiresNotNull(sdkUserTokenPolicy, "sdkUserTokenPolicy");
            ContractUtils.EnsuresNotNullResult<UserIdentity>();

            return null;
        }
    }
}
