using System;
using System.Collections.Generic;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.IdentityModel.User
{
    /// <summary>
    /// The standard user token profiles, by the token profile URIs of <see cref="TokenProfiles"/>. Standard
    /// profile names start with <see cref="CategoryName"/>.
    /// </summary>
    [CLSCompliant(true)]
    public static class UserTokenProfileDefinitions
    {
        /// <summary>The category (the common prefix) of the standard profile names.</summary>
        public const string CategoryName = "UserToken";

        /// <summary>
        /// Returns the standard profile name of a token profile URI, or null when the profile is not standard.
        /// </summary>
        [CanBeNull]
        public static string GetStandardProfileName([CanBeNull] string tokenProfile)
        {
            return tokenProfile != null && StandardProfileNames.TryGetValue(tokenProfile, out string name) ? name : null;
        }

        [NotNull]
        private static readonly Dictionary<string, string> StandardProfileNames = new Dictionary<string, string>
        {
            { TokenProfiles.Anonymous, CategoryName + ".Anonymous" },
            { TokenProfiles.Kerberos, CategoryName + ".Kerberos" },
            { TokenProfiles.UserName, CategoryName + ".UserName" },
            { TokenProfiles.X509Certificate, CategoryName + ".X509Certificate" },
        };
    } // UserTokenProfileDefinitions
}
