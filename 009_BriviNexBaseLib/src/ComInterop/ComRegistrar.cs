/*
 * Writes and removes COM class registrations in the 32-bit view of HKEY_CLASSES_ROOT.
 * RegisterObject first has the class record write its own entries, then opens that class's CLSID
 * key and sets or clears the AppID value and the LocalServer32 subkey from the server record.
 * UnregisterObject passes the same root key to the class record alone. Each public method opens
 * and disposes its own root key, so calls need no set order.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Globalization;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using Microsoft.Win32;
using BriviNex.BaseLib;

namespace BriviNex.BaseLib.ComInterop
{
    /// <summary>
    /// Provides COM registration and unregistration code.
    /// </summary>
    [ComVisible(false)]
    public static class ComRegistrar
    {
        /// <summary>
        /// Opens the classes root Registry key in 32-bit view.
        /// </summary>
        /// <returns>A registry key that the caller is responsible for calling <see cref="RegistryKey.Close"/> on.</returns>
        [NotNull]
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        public static RegistryKey OpenClassesRootRegistryKey()
        {
            // Registry32 selects the 32-bit registry view, so on 64-bit Windows the entries go to
            // the redirected WOW6432Node area, not the native 64-bit view.
            return RegistryKey.OpenBaseKey(RegistryHive.ClassesRoot, RegistryView.Registry32);
        }

        /// <summary>
        /// Registers a COM object.
        /// </summary>
        /// <param name="comClassRegistration">
        ///    The COM class registration record.
        /// </param>
        /// <param name="comServerRegistration">
        ///    The COM server registration.
        /// </param>
        [SuppressMessage("Microsoft.Naming", "CA2204:Literals should be spelled correctly", MessageId = "RegistryKey")]
        [SuppressMessage("Microsoft.Naming", "CA2204:Literals should be spelled correctly", MessageId = "OpenSubKey")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Naming", "CA2204:Literals should be spelled correctly", MessageId = "RegisterObject")]
        [SuppressMessage("Microsoft.Usage", "CA2201:DoNotRaiseReservedExceptionTypes")]
        [SuppressMessage("Microsoft.Naming", "CA2204:Literals should be spelled correctly", MessageId = "ComRegistrar")]
        [SuppressMessage("Microsoft.Naming", "CA2204:Literals should be spelled correctly", MessageId = "CreateSubKey")]
        public static void RegisterObject([NotNull] ComClassRegistration comClassRegistration,
            [NotNull] ComServerRegistration comServerRegistration)
        {
            #region Contracts
            Contract.Requires<ArgumentNullException>(comClassRegistration != null, "comClassRegistration");
            // A record whose IsNull is true is refused before any registry key is opened.
            Contract.Requires<ArgumentException>(!comClassRegistration.IsNull,
                "A null COM class cannot be registered.");
            Contract.Requires<ArgumentNullException>(comServerRegistration != null, "comServerRegistration");
            #endregion

            // The using block disposes the root key on both normal exit and exceptions, including
            // the SystemException thrown below.
            using (RegistryKey rootKey = OpenClassesRootRegistryKey())
            {
                // Register the common part of COM class
                comClassRegistration.Register(rootKey);

                // Register the server part of the COM class
                string subkeyName = string.Format(CultureInfo.InvariantCulture, @"CLSID\{0:B}",
                    comClassRegistration.Clsid);

                // The B format wraps the GUID in braces, giving a path like
                // CLSID\{00000000-0000-0000-0000-000000000000}; the key is opened writable because
                // values are set and deleted under it.
                RegistryKey subkey = rootKey.OpenSubKey(subkeyName, true);
                // A null result means the CLSID key could not be opened for writing after Register
                // ran, so the server entries cannot be written.
                if (subkey == null)
                {
                    throw new SystemException(string.Format(CultureInfo.CurrentCulture,
                        "RegistryKey.OpenSubKey failed in ComRegistrar.RegisterObject for {0}.", subkeyName));
                }
                Guid appId = comServerRegistration.AppId;
                // Guid.Empty means no AppID, so any value left by an earlier registration is
                // removed instead of being written.
                if (appId == Guid.Empty)
                {
                    // Passing false means no exception if the value is already absent.
                    subkey.DeleteValue("AppID", false);
                }
                else
                {
                    subkey.SetValue("AppID", appId.ToString("B"));
                }
                string localServer32 = comServerRegistration.LocalServer32;
                // Both null and empty strings remove the LocalServer32 subkey and everything under
                // it, again without failing when it is absent.
                if (string.IsNullOrEmpty(localServer32))
                {
                    subkey.DeleteSubKeyTree("LocalServer32", false);
                }
                else
                {
                    // CreateSubKey opens the subkey if it already exists, so registering again
                    // overwrites the path rather than failing.
                    RegistryKey subsubkey = subkey.CreateSubKey("LocalServer32");
                    if (subsubkey == null)
                    {
                        throw new SystemException(
                            "RegistryKey.CreateSubKey failed in ComRegistrar.RegisterObject for LocalServer32.");
                    }
                    // The empty name writes the key's default value, which holds the server
                    // executable path.
                    subsubkey.SetValue("", localServer32);
                }
            }
        }

        /// <summary>
        /// Unregisters a COM object.
        /// </summary>
        /// <param name="comClassRegistration">
        ///    The COM class registration record.
        /// </param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public static void UnregisterObject([NotNull] ComClassRegistration comClassRegistration)
        {
            #region Contracts

            Contract.Requires<ArgumentNullException>(comClassRegistration != null, "comClassRegistration");
            Contract.Requires<ArgumentException>(!comClassRegistration.IsNull,
                "A null COM class cannot be unregistered.");

            #endregion

            using (RegistryKey rootKey = OpenClassesRootRegistryKey())
            {
                // Nothing in this method touches the AppID value or the LocalServer32 subkey; any
                // removal of them is left to the class record.
                comClassRegistration.Unregister(rootKey);
            }
        }
    }
}
