using System;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Utilities
{
    /// <summary>
    /// Helpers for URIs and their parts.
    /// </summary>
    [CLSCompliant(true)]
    public static class UriUtilities
    {
        /// <summary>
        /// Makes an absolute URI from a string, without throwing.
        /// </summary>
        /// <returns>true if the string is a valid absolute URI; otherwise false, and <paramref name="uri"/> is null.</returns>
        public static bool TryNew([CanBeNull] string uriString, [CanBeNull] out Uri uri)
        {
            uri = null;
            return uriString != null && Uri.TryCreate(uriString, UriKind.Absolute, out uri);
        }

        /// <summary>
        /// Determines whether the string is a valid URI of the given kind.
        /// </summary>
        public static bool IsValid([CanBeNull] string uriString, UriKind uriKind)
        {
            return uriString != null && Uri.TryCreate(uriString, uriKind, out _);
        }

        /// <summary>
        /// Returns the scheme in its canonical (lower case) form; null gives an empty string.
        /// </summary>
        [NotNull]
        public static string CanonicalizeScheme([CanBeNull] string scheme)
        {
            return scheme == null ? "" : scheme.ToLowerInvariant();
        }

        /// <summary>
        /// Determines whether the string is a valid host name (a DNS name or an IPv4/IPv6 address).
        /// </summary>
        public static bool IsHostNameValid([CanBeNull] string hostName)
        {
            return !string.IsNullOrEmpty(hostName) && Uri.CheckHostName(hostName) != UriHostNameType.Unknown;
        }
    } // UriUtilities
}
