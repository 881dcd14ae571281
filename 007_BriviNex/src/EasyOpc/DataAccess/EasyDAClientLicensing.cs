using System.Runtime.InteropServices;
using JetBrains.Annotations;

namespace BriviNex.EasyOpc.DataAccess
{
    /// <summary>
    /// Hands out OPC-DA clients for connectivity use once the license grants it.
    /// </summary>
    [ComVisible(false)]
    public sealed class EasyDAClientLicensing
    {
        private EasyDAClientLicensing()
        {
        }

        /// <summary>
        /// The instance shared by all connectivity components.
        /// </summary>
        [NotNull]
        public static EasyDAClientLicensing SharedInstance { get; } = new EasyDAClientLicensing();

        /// <summary>
        /// Returns the client once the license grants the Connectivity and LiveBinding options (the options that
        /// DAConnectivity checks); otherwise throws a <see cref="System.ComponentModel.LicenseException"/>.
        /// </summary>
        [NotNull]
        public EasyDAClient GetLicensedClient([NotNull] EasyDAClient client)
        {
            EasyOpcCapabilities.Current.ValidateLicenseOption(
                "Connectivity",
                "An OPC-DA connectivity license is not granted. Obtain and install proper license to resolve this error.");
            EasyOpcCapabilities.Current.ValidateLicenseOption(
                "LiveBinding",
                "An OPC-DA live binding license is not granted. Obtain and install proper license to resolve this error.");
            return client;
        }
    } // EasyDAClientLicensing
}
