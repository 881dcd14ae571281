using System;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Licensing
{
    // Members that LicenseStore and LicenseHandler ask of BuiltInStore.
    public partial class BuiltInStore
    {
        /// <summary>
        /// Initializes a store whose licenses are never found valid.
        /// </summary>
        public BuiltInStore() : this((licensedEntityInformation, license) => false)
        {
        }

        /// <summary>
        /// Initializes a store that verifies the licenses it gives out with the given function.
        /// </summary>
        public BuiltInStore([NotNull] Func<LicensedEntityInformation, License, bool> isLicenseValid)
        {
            _isLicenseValid = isLicenseValid ?? throw new ArgumentNullException(nameof(isLicenseValid));
        }

        /// <summary>
        /// The license last read from this store by the license handler, for later license operations.
        /// </summary>
        [CanBeNull]
        public License ReadLicense { get; set; }

        /// <summary>
        /// Gives out a copy of the built-in license with the given ID, verified by the store's function.
        /// </summary>
        public override bool GetLicense(string licenseId, out License license)
        {
            license = null;
            if (!_licenseDictionary.TryGetValue(licenseId, out License storedLicense))
                return false;
            license = new License(storedLicense);
            license.Verified = _isLicenseValid(null, license);
            return true;
        }

        [NotNull]
        private readonly Func<LicensedEntityInformation, License, bool> _isLicenseValid;
    } // BuiltInStore
}
