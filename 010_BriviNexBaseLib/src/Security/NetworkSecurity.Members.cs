using System.ComponentModel;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Security
{
    // Members that _NetworkSecurity and the callers ask of NetworkSecurity.
    public partial class NetworkSecurity
    {
        /// <summary>
        /// Network security with the default settings.
        /// </summary>
        [NotNull]
        public static NetworkSecurity Default
        {
            get { return new NetworkSecurity(); }
        }

        /// <summary>
        /// Network security that stands for the identity of the current thread (the current user).
        /// </summary>
        [NotNull]
        public static NetworkSecurity CurrentThreadIdentity
        {
            get { return new NetworkSecurity(false); }
        }

        /// <summary>
        /// Whether the network security is (sufficiently) configured: it is the current user, or a custom
        /// credential with a user name.
        /// </summary>
        [Browsable(false)]
        public bool IsConfigured
        {
            get { return !CustomNetworkCredential || !string.IsNullOrEmpty(NetworkCredential.UserName); }
        }

        /// <summary>
        /// Whether this is a null security: a custom credential with no user name, password or domain.
        /// </summary>
        [Browsable(false)]
        public bool IsNull
        {
            get { return CustomNetworkCredential && !ShouldSerializeNetworkCredential(); }
        }
    } // NetworkSecurity
}
