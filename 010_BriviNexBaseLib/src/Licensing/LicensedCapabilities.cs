using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;

namespace BriviNex.BaseLib.Licensing
{
    /// <summary>
    /// The options (capabilities) that the license of a component grants: each option is checked by its own
    /// <see cref="OptionLicensing"/>.
    /// </summary>
    [ComVisible(false)]
    public class LicensedCapabilities
    {
        /// <summary>
        /// Initializes the capabilities of a component; its name also serves as the license ID.
        /// </summary>
        /// <param name="componentName">The name of the licensing component.</param>
        /// <param name="version">The version of the component; major and minor make the version number that a
        /// license must cover.</param>
        public LicensedCapabilities([NotNull] string componentName, [NotNull] Version version)
        {
            ContractUtils.RequiresNotNull(componentName, nameof(componentName));
            ContractUtils.RequiresNotNull(version, nameof(version));

            ComponentName = componentName;
            VersionNumber = ((long) version.Major << 16) | (uint) version.Minor;
        }

        /// <summary>The name of the licensing component.</summary>
        [NotNull]
        public string ComponentName { get; private set; }

        /// <summary>The version number (major in the high word, minor in the low word) a license must cover.</summary>
        public long VersionNumber { get; private set; }

        /// <summary>
        /// Determines whether the license grants the option.
        /// </summary>
        public bool IsOptionAllowed([NotNull] string optionName)
        {
            return CheckLicenseOption(optionName) == null;
        }

        /// <summary>
        /// Throws a <see cref="LicenseException"/> when the license does not grant the option.
        /// </summary>
        /// <param name="optionName">The name of the option.</param>
        public void ValidateLicenseOption([NotNull] string optionName)
        {
            ValidateLicenseOption(optionName, "The \"{0}\" option license is not granted. Obtain and install proper license to resolve this error.");
        }

        /// <summary>
        /// Throws a <see cref="LicenseException"/> with the given message when the license does not grant the option.
        /// </summary>
        /// <param name="optionName">The name of the option.</param>
        /// <param name="message">The message of the exception; {0} stands for the option name.</param>
        public void ValidateLicenseOption([NotNull] string optionName, [NotNull] string message)
        {
            ContractUtils.RequiresNotNull(message, nameof(message));

            LicenseException exception = CheckLicenseOption(optionName);
            if (exception != null)
                throw new LicenseException(GetType(), this, string.Format(CultureInfo.CurrentCulture, message, optionName), exception);
        }

        /// <summary>
        /// Creates the licensing of an option. The release date of the component is not known, so no
        /// ReleaseDateCovered covers it; there is no trial validity.
        /// </summary>
        [NotNull]
        protected virtual OptionLicensing CreateOptionLicensing([NotNull] string optionName)
        {
            return new OptionLicensing(ComponentName, ComponentName, VersionNumber, DateTime.MaxValue, TimeSpan.Zero, optionName);
        }

        [CanBeNull]
        private LicenseException CheckLicenseOption([NotNull] string optionName)
        {
            ContractUtils.RequiresNotNull(optionName, nameof(optionName));

            OptionLicensing optionLicensing;
            lock (_optionLicensingDictionary)
                if (!_optionLicensingDictionary.TryGetValue(optionName, out optionLicensing))
                {
                    optionLicensing = CreateOptionLicensing(optionName);
                    _optionLicensingDictionary.Add(optionName, optionLicensing);
                }
            return optionLicensing.Validate(this);
        }

        [NotNull]
        private readonly Dictionary<string, OptionLicensing> _optionLicensingDictionary =
            new Dictionary<string, OptionLicensing>(StringComparer.OrdinalIgnoreCase);
    } // LicensedCapabilities
}
