using System;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Licensing
{
    // Members that Licensing calls on its base.
    public partial class LicensingRoot
    {
        /// <summary>
        /// Starts licensing: creates the license handler, lets the derived class define the built-in licenses
        /// and the license stores, and requests the handler. From now on a license is required.
        /// </summary>
        protected void StartLicensing()
        {
            if (LicensingStarted)
                return;

            LicenseHandler licenseHandler = CreateLicenseHandler();
            DefineBuiltInLicenses(licenseHandler.BuiltInStore);
            DefineLicenseStores(licenseHandler);
            licenseHandler.Request();

            _licenseHandler = licenseHandler;
            _licensesObtained = false;
            LicensingStarted = true;
        }

        /// <summary>
        /// Stops licensing: revokes the licenses obtained, and releases the license handler.
        /// </summary>
        protected void StopLicensing()
        {
            if (!LicensingStarted)
                return;

            foreach (License license in _verifiedLicenseDictionary.Values)
                license.Revoke();
            _verifiedLicenseDictionary.Clear();
            _licensesObtained = false;
            _licenseHandler.Release();
            _licenseHandler = null;
            LicensingStarted = false;
        }

        /// <summary>
        /// Obtains the licenses (<see cref="ObtainLicenses"/>) unless they have been obtained since licensing
        /// started; when none was found, it is tried again at the next call.
        /// </summary>
        /// <returns><c>true</c> when the licenses have been obtained.</returns>
        protected bool RequireLicenses([NotNull] LicensedEntityInformation licensedEntityInformation)
        {
            Contract.Requires<InvalidOperationException>(LicensingStarted, "Licensing must be started in order to obtain licenses.");

            if (!_licensesObtained)
                _licensesObtained = ObtainLicenses(licensedEntityInformation);
            return _licensesObtained;
        }

        /// <summary>
        /// Obtains the verified license with the given ID from the license stores, and starts its clock. A license
        /// that the stores give but that is not verified is not returned.
        /// </summary>
        /// <returns>The license, or <c>null</c> when no verified license has been found.</returns>
        [CanBeNull]
        protected License ObtainVerifiedLicense([NotNull] string licenseId,
            [NotNull] LicensedEntityInformation licensedEntityInformation)
        {
            Contract.Requires<InvalidOperationException>(LicensingStarted, "Licensing must be started in order to obtain licenses.");

            License license;
            if (_verifiedLicenseDictionary.TryGetValue(licenseId, out license))
                return license;
            if (!_licenseHandler.ObtainVerifiedLicense(licenseId, licensedEntityInformation, out license) || !license.Verified)
                return null;

            license.Invoke();
            _verifiedLicenseDictionary.Add(licenseId, license);
            return license;
        }

        /// <summary>
        /// Revokes the license, and clears the reference to it.
        /// </summary>
        protected static void RevokeLicense([CanBeNull] ref License license)
        {
            if (license == null)
                return;
            license.Revoke();
            license = null;
        }

        /// <summary>
        /// The license handler, while licensing is started.
        /// </summary>
        [CanBeNull]
        private LicenseHandler _licenseHandler;
    } // LicensingRoot
}
