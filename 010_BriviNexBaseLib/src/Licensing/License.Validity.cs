using System;
using System.Diagnostics.CodeAnalysis;
using JetBrains.Annotations;
using Microsoft.Win32;

namespace BriviNex.BaseLib.Licensing
{
    // License validity (from the 009 copy of the class) and the data fields CommonLicensing reads.
    public partial class License
    {
        /// <summary>
        /// Determines whether the license is invalid: outside its NotBefore/NotAfter dates; once started, past
        /// its DegradeDate, on a server when RunOnServer is off, or over its RunTimeLimit; or not covering the
        /// licensed entity's version or release date.
        /// </summary>
        /// <param name="licensedEntityInformation">The licensed entity; null skips the coverage check.</param>
        /// <param name="offendingDataField">The name of the data field that makes the license invalid, or null.</param>
        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "1#")]
        public virtual bool IsInvalid([CanBeNull] LicensedEntityInformation licensedEntityInformation,
            [CanBeNull] out string offendingDataField)
        {
            long currentFileTime = DateTime.UtcNow.ToFileTimeUtc();

            if (HasField("NotBefore"))
            {
                long notBefore = GetFileTimeField("NotBefore");
                if (currentFileTime < notBefore)
                {
                    offendingDataField = "NotBefore";
                    return true;
                }
            }

            if (HasField("NotAfter"))
            {
                long notAfter = GetFileTimeField("NotAfter");
                // A NotAfter of zero means there is no end date.
                if (notAfter != 0 && currentFileTime >= notAfter)
                {
                    offendingDataField = "NotAfter";
                    return true;
                }
            }

            if (Started)
            {
                if (HasField("DegradeDate"))
                {
                    long degradeDate = GetFileTimeField("DegradeDate");
                    if (degradeDate != 0 && currentFileTime >= degradeDate)
                    {
                        offendingDataField = "DegradeDate";
                        return true;
                    }
                }

                // A missing RunOnServer field defaults to allowed, so only a field explicitly set
                // to zero blocks server systems.
                if (!this.RunOnServer() && IsThisAServerSystem())
                {
                    offendingDataField = "RunOnServer";
                    return true;
                }

                if (IsRunTimeOver())
                {
                    offendingDataField = "RunTimeLimit";
                    return true;
                }
            }

            if (IsInvalidLicensedEntity(licensedEntityInformation, out offendingDataField))
                return true;

            offendingDataField = null;
            return false;
        }

        /// <summary>
        /// The name of the licensed entity, for messages.
        /// </summary>
        [NotNull]
        public string EntityName
        {
            get { return this.IsEvaluation() ? "evaluation license" : "license"; }
        }

        /// <summary>
        /// The names of the options the license enables (data field "EnabledOptions").
        /// </summary>
        [NotNull]
        public string[] EnabledOptionsStrings
        {
            get { return GetMultiStringFieldOrEmpty("EnabledOptions"); }
        }

        /// <summary>
        /// The patterns of the executable names the license enables (data field "EnabledCallerNames").
        /// </summary>
        [NotNull]
        public string[] EnabledCallerNamesStrings
        {
            get { return GetMultiStringFieldOrEmpty("EnabledCallerNames"); }
        }

        /// <summary>
        /// The platforms the license enables (data field "EnabledPlatforms"); none when the field is missing.
        /// </summary>
        public LicensedPlatforms EnabledPlatforms
        {
            get { return HasField("EnabledPlatforms") ? (LicensedPlatforms) GetDWordField("EnabledPlatforms") : LicensedPlatforms.None; }
        }

        [NotNull]
        private string[] GetMultiStringFieldOrEmpty([NotNull] string name)
        {
            return HasField(name) ? GetMultiStringField(name) : new string[0];
        }

        private bool IsInvalidLicensedEntity([CanBeNull] LicensedEntityInformation licensedEntityInformation,
            [CanBeNull] out string offendingDataField)
        {
            offendingDataField = null;

            if (licensedEntityInformation == null)
                return false;

            if (HasField("VersionNumberCovered"))
            {
                uint versionNumberCovered = GetDWordField("VersionNumberCovered");
                if (licensedEntityInformation.VersionNumber <= versionNumberCovered)
                    return false;
            }

            if (HasField("ReleaseDateCovered"))
            {
                long releaseDateCovered = GetFileTimeField("ReleaseDateCovered");
                if (licensedEntityInformation.ReleaseDate <= releaseDateCovered)
                    return false;
            }

            // A single combined name is reported, because failure means every available criterion
            // failed.
            offendingDataField = "VersionNumberCovered&ReleaseDateCovered";
            return true;
        }

        private static bool IsThisAServerSystem()
        {
            string productType = Registry.GetValue(@"HKEY_LOCAL_MACHINE\System\CurrentControlSet\Control\ProductOptions",
                "ProductType", "WINNT") as string ?? "WINNT";
            return productType.ToUpperInvariant() != "WINNT";
        }
    } // License
}
