/*
 * Checks whether a URI's host appears among the host names listed in a certificate's subject
 * alternative name field. GetDomainListFromCertificate reads those names through the SDK and turns
 * a CryptographicException into a false result. UriMatchCertificate uses that list and compares
 * each entry with the host, resolving both sides first unless strict is set.
 */
namespace BriviNex.EasyOpc.UA.Sdk.Utilities
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Security;
    using System.Security.Cryptography;
    using System.Security.Cryptography.X509Certificates;

    using JetBrains.Annotations;

    using Opc.Ua;

    using BriviNex.BaseLib.Networking;

    #endregion

    /// <summary>
    /// Utilities for certificate functionality.
    /// </summary>
    internal static class CertificateUtilities
    {
        [SecuritySafeCritical]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Implementation")]
        internal static bool GetDomainListFromCertificate([NotNull] X509Certificate2 x509Certificate2, [CanBeNull] out IList<string> domains)
        {
            // Assigns the out value first, so it is null whenever the method returns false.
            domains = null;
            try
            {
                domains = Utils.GetDomainsFromCertficate(x509Certificate2);
            }
            catch (CryptographicException)
            {
                // Only CryptographicException is turned into false; any other exception
                // propagates.
                return false;
            }
            return true;
        }

        /// <summary>
        /// Determines whether the host from the URI parameter matches, at least by one item,
        /// the host names in the Subject alt. name (SAN) field of the certificate.
        /// </summary>
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Implementation")]
        internal static bool UriMatchCertificate([NotNull] Uri uri, [NotNull] X509Certificate2 x509Certificate2, bool strict)
        {
            // DnsSafeHost gives the host without the brackets that surround an IPv6 literal in a
            // URI.
            string host = uri.DnsSafeHost;
            // In non-strict mode both sides go through HostNameUtilities.Resolve before
            // comparison; strict mode compares the names exactly as written.
            if (!strict)
                host = HostNameUtilities.Resolve(host);

            IList<string> domainList;
            // An unreadable certificate counts as no match.
            if (!GetDomainListFromCertificate(x509Certificate2, out domainList))
                return false;

            bool match = false;
            string domain;
            // An empty domain list leaves match false; the loop stops at the first entry that
            // matches.
            foreach (string item in domainList)
            {
                domain = item;
                if (!strict)
                    domain = HostNameUtilities.Resolve(domain);
                if (HostNameUtilities.Match(domain, host))
                {
                    match = true;
                    break;
                }
            }
            return match;
        }
    }
}
