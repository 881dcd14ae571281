#region Using directives

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security;
using BriviNex.BaseLib.Boxing;
using BriviNex.BaseLib.Configuration;
using BriviNex.BaseLib.Contracts;

using JetBrains.Annotations;

#endregion

namespace BriviNex.Boxing.Redistributables
{
    // ReSharper disable RedundantNameQualifier
    /// <summary>
    /// Boxer for components used in the library's redistributables: UACertificateGenerator.
    /// </summary>


    [SecuritySafeCritical]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Redist")]
    public class UACertificateGeneratorBoxer : Boxer
    {
        #region Private methods

        [NotNull]
        private static IEnumerable<string> GetDirectories()
        {
            // Searches the process's current directory and its parents, then the 32-bit and 64-bit
            // Common Files locations, in that order.
            return GetDirectories(Environment.CurrentDirectory,
                    Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFiles));
        }

        /// <summary>
        /// Lazily yields candidate folders in order of preference, from the current directory
        /// outward to Common Files; callers get no existence check here.
        /// </summary>
        [NotNull]
        private static IEnumerable<string> GetDirectories([NotNull] string currentDirectory, [NotNull] string commonProgramFilesFolder)
        {
            // 1. Current directory itself, and the "Bin" folder in it and in all its parents.
            var directory = currentDirectory;
            // The current directory itself is yielded once, before the loop, so it is tried ahead
            // of any "Bin" folder.
            yield return directory;
            // Path.GetDirectoryName returns null only above a root, so the loop ends after the
            // root's "Bin", e.g. C:\A\B gives C:\A\B\Bin, C:\A\Bin, C:\Bin.
            while (directory != null)
            {
                yield return Path.Combine(directory, @"Bin");
                directory = Path.GetDirectoryName(directory);
            }

            // 2. Everywhere else, in Common Files
            yield return Path.Combine(commonProgramFilesFolder, @"OPC Foundation\UA\v1.0\Bin");

            // 3. In Common Files (x86).
            var commonProgramFilesLastDirectory = Path.GetFileName(commonProgramFilesFolder);
            // For C:\Program Files\Common Files this splits into "C:\Program Files" and "Common
            // Files", giving C:\Program Files (x86)\Common Files\OPC Foundation\UA\v1.0\Bin.
            var commonProgramFilesRootDirectory = Path.GetDirectoryName(commonProgramFilesFolder);
            yield return Path.Combine(
                Path.Combine(commonProgramFilesRootDirectory + " (x86)", commonProgramFilesLastDirectory),
                @"OPC Foundation\UA\v1.0\Bin");
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Specifies whether "weak" boxing is performed, i.e. if the code for components that
        /// are sub-optimal runtime-wise is allowed to be boxed.
        /// </summary>
        /// <remarks>
        /// Unless set explicitly, the value of <b>WeakBoxing</b> is read from the application
        /// configuration, and is false if not configured there.
        /// </remarks>

        public bool WeakBoxing
        {
            // The setting is read from configuration only on first access and then cached; a later
            // configuration change is not picked up.
            get
            {
                // ReSharper disable once ConstantNullCoalescingCondition
                return (this._weakBoxing ??
                    (this._weakBoxing = ConfigurationManagerUtilities.GetBooleanSetting(
                    typeof(UACertificateGeneratorBoxer).FullName + ".WeakBoxing", false))).Value;
            }
            set
            {
                // Assigning a value replaces the cached one, so the configuration is never
                // consulted afterwards.
                this._weakBoxing = value;
            }
        }

        /// <summary>
        /// Null means not yet resolved, as opposed to an explicit false.
        /// </summary>
        private bool? _weakBoxing;

        #endregion

        #region Public methods

        /// <summary>
        /// Boxes the Redistributables.
        /// </summary>
        /// <returns>
        /// An exception if an error occurs in the base boxing, null otherwise.
        /// </returns>
        /// <remarks>
        /// A failure to box the certificate generator binary is traced, but not returned.
        /// </remarks>

        [CanBeNull]
        public override Exception Box()
        {
            // Contract
            Contract.Requires<InvalidOperationException>(!IsBoxing);

            // The base boxing runs first; if it fails, the certificate generator is not unpacked
            // at all.
            var exception = base.Box();
            if (exception != null)
            {
                return exception;
            }

            // The bitness 32 is passed on to the base class unchanged; any failure is traced
            // inside BoxUABinary and deliberately dropped here.
            BoxUABinary("Opc.Ua.CertificateGenerator.exe", 32);

            return null;
        }

        [CanBeNull]
        protected Exception BoxUABinary([NotNull] string fileName)
        {
            // Contract
            ContractUtils.RequiresNotNull(fileName, nameof(fileName));

            // Zero is the bitness used when the caller states none.
            return BoxUABinary(fileName, 0);
        }

        [CanBeNull]
        protected Exception BoxUABinary([NotNull] string fileName, int executionBitness)
        {
            // Contract
            ContractUtils.RequiresNotNull(fileName, nameof(fileName));

            // Takes the instance's WeakBoxing, which may come from configuration on first use.
            return BoxUABinary(fileName, this.WeakBoxing, executionBitness);
        }

        [CanBeNull]
        protected Exception BoxUABinary([NotNull] string fileName, bool weakBoxing, int executionBitness)
        {
            // Contract
            ContractUtils.RequiresNotNull(fileName, nameof(fileName));

            // Each candidate folder becomes a full target path; the sequence is lazy, so folders
            // are enumerated only as the base method consumes them.
            var possibleLocations = GetDirectories().Select(directory => Path.Combine(directory, fileName));
            var assembly = Assembly.GetExecutingAssembly();
            // The resource name is the fixed prefix plus the file name, e.g.
            // "BriviNex.Boxing.Redistributables.res.Opc.Ua.CertificateGenerator.exe", and must
            // match the embedded resource exactly.
            var resourceName = string.Format(CultureInfo.InvariantCulture, "{0}.{1}",
                @"BriviNex.Boxing.Redistributables.res", fileName);
            var exception = this.CreateFileFromManifestResource(possibleLocations, assembly, resourceName,
                weakBoxing, executionBitness, out var actualPath);
            if (exception != null)
            {
                // actualPath may be null or stale if no location was chosen before the failure.
                Trace.WriteLine(string.Format(CultureInfo.InvariantCulture,
                    "*** Error boxing OPC-UA binary from \"{0}\" to \"{1}\": {2}",
                    resourceName, actualPath, exception.Message));
                return exception;
            }
            return null;
        }

        #endregion
    }
    // ReSharper restore RedundantNameQualifier
}
