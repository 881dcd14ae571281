using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;

namespace BriviNex.BaseLib.Licensing
{
    /// <summary>
    /// The licensing of one option of a licensing component. The license with the component's license ID comes
    /// from the built-in store or the registry (<see cref="RegistryStore"/>); <see cref="CommonLicensing"/>
    /// checks it for the product, the platform, the option and the calling executable, and the license itself
    /// checks its dates, degrade date, server OS, run-time limit and the version or release date it covers.
    /// </summary>
    [CLSCompliant(false)]
    [ComVisible(false)]
    public class OptionLicensing : CommonLicensing
    {
        /// <summary>
        /// Initializes the licensing of an option; the component name also serves as the secret base.
        /// </summary>
        public OptionLicensing([NotNull] string componentName, [NotNull] string licenseId, long versionNumber,
            DateTime releaseDate, TimeSpan trialValidity, [NotNull] string optionName)
            : base(componentName, componentName, licenseId, versionNumber, releaseDate, trialValidity, optionName)
        {
        }

        /// <summary>
        /// The calling executable of this process: the entry assembly, or else the main module of the process.
        /// </summary>
        [NotNull]
        public static string CallerName
        {
            get
            {
                Assembly entryAssembly = Assembly.GetEntryAssembly();
                if (entryAssembly != null && !string.IsNullOrEmpty(entryAssembly.Location))
                    return entryAssembly.Location;
                using (Process process = Process.GetCurrentProcess())
                    return process.MainModule?.FileName ?? "";
            }
        }

        /// <summary>
        /// Checks that the option is licensed to the calling executable of this process, starting licensing at
        /// the first call.
        /// </summary>
        /// <param name="instance">The object the license is checked for.</param>
        /// <returns><c>null</c> when the option is licensed; otherwise the exception that says why not.</returns>
        [CanBeNull]
        public LicenseException Validate([NotNull] object instance)
        {
            ContractUtils.RequiresNotNull(instance, nameof(instance));

            lock (_serialize)
            {
                if (!LicensingStarted)
                    Start();

                // Until a license is in use, there is nothing to check for the caller.
                if (License == null)
                    try
                    {
                        MakeLicense(null);
                    }
                    catch (LicenseException exception)
                    {
                        return exception;
                    }

                return CheckLicenseValidity(instance, CallerName);
            }
        }

        /// <summary>
        /// Makes the evaluation license of this option, and puts it into the store: it enables the option on
        /// the current platform for this executable and covers this version, for <see cref="CommonLicensing.TrialValidity"/>
        /// of run time, until the degrade date (0: none).
        /// </summary>
        protected override License MakeTrialLicense(LicenseStore builtInStore, long degradeDate)
        {
            ContractUtils.RequiresNotNull(builtInStore, nameof(builtInStore));

            License license = builtInStore.CreateLicense();
            license.AddDefinition(new DataFieldDefinition("ID", LicenseDataType.StringType, 0, ""));
            license.SetStringField("ID", LicenseId);
            license.AddDefinition(new DataFieldDefinition("Product", LicenseDataType.StringType, 0, ""));
            license.SetStringField("Product", ComponentName);
            license.AddDefinition(new DataFieldDefinition("IsEvaluation", LicenseDataType.DWordType, 0, ""));
            license.SetDWordField("IsEvaluation", 1);
            license.AddDefinition(new DataFieldDefinition("EnabledPlatforms", LicenseDataType.DWordType, 0, ""));
            license.SetDWordField("EnabledPlatforms", (uint) PlatformUtils.CurrentPlatform);
            license.AddDefinition(new DataFieldDefinition("EnabledOptions", LicenseDataType.MultiStringType, 0, ""));
            license.SetMultiStringField("EnabledOptions", new[] { OptionName });
            license.AddDefinition(new DataFieldDefinition("EnabledCallerNames", LicenseDataType.MultiStringType, 0, ""));
            license.SetMultiStringField("EnabledCallerNames", new[] { Path.GetFileNameWithoutExtension(CallerName) });
            license.AddDefinition(new DataFieldDefinition("VersionNumberCovered", LicenseDataType.DWordType, 0, ""));
            license.SetDWordField("VersionNumberCovered", (uint) LicensedEntityInformation.VersionNumber);
            license.AddDefinition(new DataFieldDefinition("RunTimeLimit", LicenseDataType.DWordType, 0, ""));
            license.SetDWordField("RunTimeLimit", (uint) Math.Min(Math.Max(TrialValidity.TotalMilliseconds, 0), int.MaxValue));
            license.AddDefinition(new DataFieldDefinition("DegradeDate", LicenseDataType.QWordType, 0, ""));
            license.SetFileTimeField("DegradeDate", degradeDate);

            builtInStore.PutLicense(license);
            return license;
        }

        [NotNull]
        private readonly object _serialize = new object();
    } // OptionLicensing
}
