using System.ComponentModel;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.IdentityModel.User
{
    // What TokenSelectionPolicy reads about the token profile of a policy.
    public partial class TokenInfoPolicy
    {
        /// <summary>
        /// Information about the token profile of this policy.
        /// </summary>
        [Browsable(false)]
        [NotNull]
        public TokenProfileInformation _Information
        {
            get { return new TokenProfileInformation(UserTokenProfileDefinitions.GetStandardProfileName(TokenProfile)); }
        }
    } // TokenInfoPolicy

    /// <summary>
    /// Information about a token profile.
    /// </summary>
    public sealed class TokenProfileInformation
    {
        /// <summary>
        /// Initializes the information with the standard profile name.
        /// </summary>
        public TokenProfileInformation([CanBeNull] string standardProfileName)
        {
            StandardProfileName = standardProfileName;
        }

        /// <summary>
        /// The standard name of the profile (see <see cref="UserTokenProfileDefinitions"/>), or null when the
        /// profile is not standard.
        /// </summary>
        [CanBeNull]
        public string StandardProfileName { get; private set; }
    } // TokenProfileInformation
}
