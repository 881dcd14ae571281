using System;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;

namespace BriviNex.BaseLib.Licensing
{
    /// <summary>
    /// Holds the Code Contracts conditions for the abstract members of CommonLicensing.
    /// </summary>
    [ContractClassFor(typeof(CommonLicensing))]
    internal abstract class CommonLicensingContract : CommonLicensing
    {
        #region Constructors

        protected CommonLicensingContract(
            [NotNull] string secretBase,
            [NotNull] string componentName,
            [NotNull] string licenseId,
            long versionNumber,
            DateTime releaseDate,
            TimeSpan trialValidity,
            [NotNull] string optionName)
            : base(secretBase, componentName, licenseId, versionNumber, releaseDate, trialValidity, optionName)
        {
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Contract body only: states that builtInStore must not be null and the result is never
        /// null; the return value is never used.
        /// </summary>
        protected override License MakeTrialLicense(LicenseStore builtInStore, long degradeDate)
        {
            ContractUtils.RequiresNotNull(builtInStore, nameof(builtInStore));
            ContractUtils.EnsuresNotNullResult<License>();

            return default(License);
        }

        #endregion
    }
}
