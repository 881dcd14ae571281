/*
 * Supplies Code Contracts preconditions for the abstract LicenseStore methods, so every store
 * implementation inherits them: GetLicense needs a nonempty license ID and PutLicense a non-null
 * license.
 */
using System;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;

namespace BriviNex.BaseLib.Licensing
{
    /// <summary>
    /// Provides the Code Contracts for the abstract class <see cref="LicenseStore"/>.
    /// </summary>
    [ContractClassFor(typeof(LicenseStore))]
    abstract class LicenseStoreContract : LicenseStore
    {
        #region Contracts

        #region Abstract methods

        public override bool GetLicense([NotNull] string licenseId, [CanBeNull] out License license)
        {
            Contract.Requires<ArgumentException>(!string.IsNullOrEmpty(licenseId),
                "License ID must be neither null nor empty.");
            // C# requires the out parameter to be assigned on every path before the method
            // returns.
            license = null;

            return default(bool);
        }

        public override bool PutLicense([NotNull] License license)
        {
            ContractUtils.RequiresNotNull(license, "license");

            return default(bool);
        }

        #endregion

        #endregion
    }
}
