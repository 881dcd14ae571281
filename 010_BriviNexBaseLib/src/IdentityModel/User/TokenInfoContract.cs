// Code contracts. This code is used during build time only.
#pragma warning disable 1591
using System;
using System.Diagnostics.Contracts;
using BriviNex.BaseLib.Diagnostics.Contracts;

namespace BriviNex.BaseLib.IdentityModel.User
{
    /// <summary>
    /// Pairs with TokenInfo's ContractClass attribute, so the conditions written in these bodies
    /// apply to every override of TokenInfo's abstract members.
    /// </summary>
    [ContractClassFor(typeof(TokenInfo))]
    abstract class TokenInfoContract : TokenInfo
    {
        public override String TokenProfile
        {
            get
            {
                // Every TokenProfile override must return non-null; AnonymousTokenInfo's empty
                // string meets this rule, while a null would break it.
                ContractUtils.EnsuresNotNullResult<string>();

                return default(string);
            }
        }
    }
}
#pragma warning restore 1591
