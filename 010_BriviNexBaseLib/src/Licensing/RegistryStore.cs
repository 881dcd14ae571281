using System;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using Microsoft.Win32;

namespace BriviNex.BaseLib.Licensing
{
    /// <summary>
    /// A (non-secure) license store that reads the licenses of a licensing component from the registry, under
    /// HKEY_LOCAL_MACHINE\SOFTWARE\BriviNex\&lt;component name&gt;\Licenses\&lt;license ID&gt;.
    /// </summary>
    [CLSCompliant(true)]
    [ComVisible(false)]
    public class RegistryStore : LicenseStore
    {
        /// <summary>
        /// Initializes the store for a licensing component.
        /// </summary>
        public RegistryStore([NotNull] string componentName)
        {
            if (string.IsNullOrEmpty(componentName))
                throw new ArgumentException("Licensing component name must be neither null nor empty.", nameof(componentName));
            ComponentName = componentName;
        }

        /// <summary>The name of the licensing component.</summary>
        [NotNull]
        public string ComponentName { get; private set; }

        /// <summary>Registry licenses can be altered by anyone with access to the registry.</summary>
        public override bool Secure
        {
            get { return false; }
        }

        /// <summary>
        /// Reads the license with the given ID from the registry.
        /// </summary>
        public override bool GetLicense(string licenseId, out License license)
        {
            license = null;
            using (RegistryKey registryKey = Registry.LocalMachine.OpenSubKey(KeyPath(licenseId)))
            {
                if (registryKey == null)
                    return false;
                license = CreateLicense();
                license.ReadRegistry(registryKey);
                return true;
            }
        }

        /// <summary>
        /// Licenses are installed into the registry by the license manager, not through this store.
        /// </summary>
        public override bool PutLicense(License license)
        {
            return false;
        }

        /// <summary>
        /// Makes an empty license to read registry data into.
        /// </summary>
        public override License CreateLicense()
        {
            return new License();
        }

        [NotNull]
        private string KeyPath([NotNull] string licenseId)
        {
            return @"SOFTWARE\BriviNex\" + ComponentName + @"\Licenses\" + licenseId;
        }
    } // RegistryStore
}
