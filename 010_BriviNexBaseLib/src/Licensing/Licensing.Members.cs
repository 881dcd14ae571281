using System.ComponentModel;
using System.Globalization;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Licensing
{
    // Members that CommonLicensing calls on its base.
    public partial class Licensing
    {
        /// <summary>
        /// Obtains the license with this <see cref="LicenseId"/> from the license stores, as the license in use.
        /// </summary>
        /// <returns><c>true</c> when a verified license was found.</returns>
        protected override bool ObtainLicenses(LicensedEntityInformation licensedEntityInformation)
        {
            License = ObtainVerifiedLicense(LicenseId, licensedEntityInformation);
            return License != null;
        }

        /// <summary>
        /// Returns the license in use when it is valid for the licensed entity.
        /// </summary>
        /// <param name="callerName">The calling executable, or null.</param>
        /// <exception cref="LicenseException">There is no license in use, or it is not valid.</exception>
        [NotNull]
        protected License MakeLicense([CanBeNull] string callerName)
        {
            if (LicensingStarted)
                RequireLicenses(LicensedEntityInformation);
            License license = License;
            if (license == null)
                throw new LicenseException(GetType(), this, string.Format(CultureInfo.CurrentCulture,
                    "The {0} license is not granted. Obtain and install proper license.", ComponentName));
            if (IsInvalidLicense(license, out string offendingDataField))
                throw new LicenseException(GetType(), this, string.Format(CultureInfo.CurrentCulture,
                    "The {0} {1} is not valid (data field \"{2}\"). Obtain and install proper license.",
                    ComponentName, license.EntityName, offendingDataField));
            return license;
        }
    } // Licensing
}
