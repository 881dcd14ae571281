using System.Runtime.InteropServices;
namespace BriviNex.BaseLib.IdentityModel.User
{
    /// <summary>
    /// Contains constants defining the various token profile URIs.
    /// </summary>
    /// <seealso href="http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-username-token-profile-1.0">
    /// Web Services Security: UsernameToken Profile</seealso>
    /// <seealso href="http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-x509-token-profile-1.0">
    /// Web Services Security X.509 Certificate Token Profile</seealso>
    /// <seealso href="http://docs.oasis-open.org/wss/oasis-wss-kerberos-token-profile-1.1">
    /// Web Services Security Kerberos Token Profile 1.1</seealso>
    [ComVisible(false)]
    public static class TokenProfiles
    {
        /// <summary>
        /// This constant represents the Anonymous token profile URI (empty string).
        /// </summary>
        public const string Anonymous = "";

        /// <summary>
        /// This constant represents the Kerberos token profile URI.
        /// </summary>
        public const string Kerberos = "http://docs.oasis-open.org/wss/oasis-wss-kerberos-token-profile-1.1";

        /// <summary>
        /// This constant represents the UserNameToken token profile URI.
        /// </summary>
        public const string UserName = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-username-token-profile-1.0";

        /// <summary>
        /// This constant represents the X509Certificate token profile URI.
        /// </summary>
        public const string X509Certificate = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-x509-token-profile-1.0";
    }
}
