using System;
using System.ComponentModel;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Licensing
{
    // The product check of CommonLicensing.
    public abstract partial class CommonLicensing
    {
        /// <summary>
        /// Checks that the license is a verified license of this product (its "Product" data field, when it has
        /// one, names the licensing component).
        /// </summary>
        private bool ValidateProduct([NotNull] License license, [CanBeNull] out LicenseException exception)
        {
            exception = null;
            if (!license.Verified)
                exception = CreateLicenseException(this, "The license is not verified.");
            else if (license.HasField("Product") &&
                     !string.Equals(license.GetStringField("Product"), ComponentName, StringComparison.OrdinalIgnoreCase))
                exception = CreateLicenseException(this, $"The license is not for the {ComponentName} product.");
            return exception == null;
        }
    } // CommonLicensing
}
