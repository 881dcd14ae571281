/*
 * Static helper whose UriMatchCertificate relates a URI to an X509Certificate2 and takes a strict
 * flag; both the URI and the certificate must be non-null, as the ContractUtils checks require.
 */
using System.Diagnostics.CodeAnalysis;
using System.Security.Cryptography.X509Certificates;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;

namespace BriviNex.EasyOpc.UA.Sdk.Utilities
{
    static class CertificateUtilities
    {
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        internal static bool UriMatchCertificate([NotNull] System.Uri uri, [NotNull] X509Certificate2 x509Certificate2, bool strict)
        {
            ContractUtils.RequiresNotNull(uri, "uri");
            ContractUtils.RequiresNotNull(x509Certificate2, "x509Certificate2");
            return default(bool);
        }
    }
}
