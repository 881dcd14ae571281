using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IdentityModel.Tokens;
using System.Text;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.IdentityModel.User
{
    // Selecting the security token to present, from what the other side accepts and what the user identity has.
    public partial class TokenSelectionPolicy
    {
        /// <summary>
        /// Selects, among the token information policies the other side accepts, the one with a token information of
        /// the user identity that is applicable to it, with the highest priority of its token profile (the first one
        /// on a tie).
        /// </summary>
        /// <param name="tokenInfoPolicies">The accepted token information policies, in the order of the other side.</param>
        /// <param name="userIdentity">The user identity.</param>
        /// <param name="report">A report on the candidates, one line each.</param>
        /// <param name="securityTokenFunction">Gives the security token of the selection; null if none is selected.</param>
        /// <returns>Whether a token has been selected.</returns>
        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters")]
        public bool SelectSecurityTokenFunction([NotNull, ItemNotNull] IEnumerable<TokenInfoPolicy> tokenInfoPolicies,
            [NotNull] UserIdentity userIdentity, [NotNull] out string report,
            [CanBeNull] out Func<SecurityToken> securityTokenFunction)
        {
            var tokenInfos = new TokenInfo[]
            {
                userIdentity.AnonymousTokenInfo, userIdentity.KerberosTokenInfo, userIdentity.UserNameTokenInfo,
                userIdentity.X509CertificateTokenInfo
            };
            var sb = new StringBuilder();
            TokenInfoPolicy winnerPolicy = null;
            TokenInfo winnerInfo = null;
            int winnerPriority = 0;
            int index = 0;
            foreach (TokenInfoPolicy tokenInfoPolicy in tokenInfoPolicies)
            {
                TokenInfo applicableInfo = null;
                foreach (TokenInfo tokenInfo in tokenInfos)
                    if ((tokenInfo != null) && (tokenInfo.TokenProfile == tokenInfoPolicy.TokenProfile) && tokenInfo.IsApplicable(tokenInfoPolicy))
                    {
                        applicableInfo = tokenInfo;
                        break;
                    }
                int priority = TokenInfoPolicyPreference(tokenInfoPolicy, out string detail);
                sb.AppendFormat(CultureInfo.InvariantCulture, "[{0}] {1}: {2}", index, tokenInfoPolicy,
                    (applicableInfo == null) ? "no applicable token information" : "priority " + priority.ToString(CultureInfo.InvariantCulture) + ", " + detail);
                sb.AppendLine();
                if ((applicableInfo != null) && ((winnerPolicy == null) || (priority > winnerPriority)))
                {
                    winnerPolicy = tokenInfoPolicy;
                    winnerInfo = applicableInfo;
                    winnerPriority = priority;
                }
                index++;
            }
            report = sb.ToString();
            if (winnerPolicy == null)
            {
                securityTokenFunction = null;
                return false;
            }
            TokenInfoPolicy selectedPolicy = winnerPolicy;
            TokenInfo selectedInfo = winnerInfo;
            securityTokenFunction = () => GetSecurityToken(selectedInfo, selectedPolicy);
            return true;
        }
    } // TokenSelectionPolicy
}
