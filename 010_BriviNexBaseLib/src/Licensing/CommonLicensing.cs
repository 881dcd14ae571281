using JetBrains.Annotations;
using System;
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Selectables.Contracts;

namespace BriviNex.BaseLib.Licensing
{
#pragma warning disable CS0436 // Type conflicts with imported type

    /// <summary>
    /// Contract-annotated base that checks a license against product, current platform, its option
    /// name and, when given, the calling executable, caching results per caller.
    /// </summary>
    [ContractClass(typeof(CommonLicensingContract))]
    [ComVisible(false)]
    [CLSCompliant(false)]
    public abstract partial class CommonLicensing : Licensing
    {
        #region Constructors

        protected CommonLicensing(
            [NotNull] string secretBase,
            [NotNull] string componentName,
            [NotNull] string licenseId,
            long versionNumber,
            DateTime releaseDate,
            TimeSpan trialValidity,
            [NotNull] string optionName)
            : base(secretBase, componentName, licenseId, new LicensedEntityInformation {VersionNumber = versionNumber, ReleaseDate = releaseDate.ToFileTimeUtc()})
        {
            Contract.Requires<ArgumentException>(!String.IsNullOrEmpty(secretBase), "Secret base must be neither null nor empty.");
            Contract.Requires<ArgumentException>(!String.IsNullOrEmpty(componentName), "Licensing component name must be neither null nor empty.");
            Contract.Requires<ArgumentException>(!String.IsNullOrEmpty(licenseId), "License ID must be neither null nor empty.");
            // optionName may be empty, unlike the other strings; only null is rejected.
            ContractUtils.RequiresNotNull(optionName, nameof(optionName));

            OptionName = optionName;
            ReleaseDate = releaseDate;
            TrialValidity = trialValidity;
        }

        #endregion

        #region Private Static Methods

        [NotNull]
        private static LicenseException CreateLicenseException(
            [NotNull] object instance,
            [LocalizationRequired, NotNull] string message)
        {
            ContractUtils.RequiresNotNull(instance, nameof(instance));
            ContractUtils.RequiresNotNull(message, nameof(message));
            ContractUtils.EnsuresNotNullResult<LicenseException>();

            return new LicenseException(instance.GetType(), instance, message);
        }

        #endregion

        #region Public Properties

        [NotNull]
        public string OptionName { get; private set; }

        public DateTime ReleaseDate { get; private set; }

        // ReSharper disable once PropertyCanBeMadeInitOnly.Global
        // ReSharper disable once MemberCanBeProtected.Global
        public TimeSpan TrialValidity { get; private set; }

        #endregion

        #region Public Methods

        [CanBeNull]
        public LicenseException CheckLicenseValidity([NotNull] object instance)
        {
            ContractUtils.RequiresNotNull(instance, nameof(instance));
            Contract.Requires<InvalidOperationException>(License != null);

            // Without a caller name only product, platform and option are checked, against the
            // current License rather than a per-caller one.
            return this.CheckLicenseValidity(License, instance, null);
        }

        [CanBeNull]
        public LicenseException CheckLicenseValidity([NotNull] object instance, [NotNull] string callerName)
        {
            ContractUtils.RequiresNotNull(instance, nameof(instance));
            ContractUtils.RequiresNotNull(callerName, nameof(callerName));
            Contract.Requires<InvalidOperationException>(License != null);

            // ObtainLicense returns null when no license could be obtained; the reason is the
            // exception it has cached for the caller.
            var license = ObtainLicense(callerName);
            if (license == null)
                lock (_serialize)
                    return _cache[callerName.ToLowerInvariant()].LicenseException;
            return CheckLicenseValidity(license, instance, callerName);
        }

        #endregion

        #region Public Events

        [field: NonSerialized]
        public event EventHandler<ExceptionEventArgs> Invalid;
        [field: NonSerialized]
        public event EventHandler Valid;

        #endregion

        #region Protected Methods

        [NotNull]
        protected abstract License MakeTrialLicense([NotNull] LicenseStore builtInStore, long degradeDate);

        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected override void DefineLicenseStores([NotNull] LicenseHandler licenseHandler)
        {
            base.DefineLicenseStores(licenseHandler);
            // The registry store is added after the stores defined by the base class.
            licenseHandler.AddLicenseStore(new RegistryStore(ComponentName));
        }

        protected virtual void OnInvalid([NotNull] ExceptionEventArgs eventArgs)
        {
            ContractUtils.RequiresNotNull(eventArgs, nameof(eventArgs));

            // Invalid is raised on the thread that called ObtainLicense.
            Invalid?.Invoke(this, eventArgs);
        }

        protected virtual void OnValid()
        {
            var handler = Valid;
            handler?.Invoke(this, EventArgs.Empty);
        }

        #endregion

        #region Private Methods

        [CanBeNull]
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters")]
        private LicenseException CheckLicenseValidity(
            [NotNull] License license,
            [NotNull] object instance,
            [CanBeNull] string caller)
        {
            ContractUtils.RequiresNotNull(license, nameof(license));
            ContractUtils.RequiresNotNull(instance, nameof(instance));

            // Select problems, starting from the most significant ones
            LicenseException exception;
#pragma warning disable 168
            // Checks run from most to least significant; the first failing one decides the
            // exception returned.
            if (!ValidateProduct(license, out exception))
#pragma warning restore 168
                return exception;

            if (!ValidateCurrentPlatform(license))
                return CreateLicenseException(instance, "The license does not have the current platform enabled.");

            if (!ValidateOptionName(license))
                return CreateLicenseException(instance, $"The {License.EntityName} does not have the {OptionName} option enabled.");

            // The caller check is skipped when no caller name is given, as with the
            // single-argument overload.
            if (caller != null)
                if (!ValidateCallerName(license, caller))
                    return CreateLicenseException(instance, $"The license does not have the calling executable {caller} (or more precisely, its Exe-name part) enabled.");

            return null;
        }

        [ContractInvariantMethod, UsedImplicitly]
        private void ObjectInvariant()
        {
            Contract.Invariant(_cache != null);
            Contract.Invariant(_serialize != null);
            Contract.Invariant(OptionName != null);
        }

        [CanBeNull]
        private License ObtainLicense([NotNull] string callerName)
        {
            ContractUtils.RequiresNotNull(callerName, nameof(callerName));

            // Lower-casing the key makes callers that differ only in case share one cache entry.
            var key = callerName.ToLowerInvariant();
            // Try to leave it cached, and to work as long as possible, even if there is a licensing problem.
            try
            {
                CacheEntry cacheEntry;
                // The lock covers only the dictionary access; building a license runs outside it,
                // so two callers with the same key may both build one and the last write wins.
                lock (_serialize)
                    if (_cache.TryGetValue(key, out cacheEntry))
                    {
                        // Value found
                        int tickCountDifference = unchecked(Environment.TickCount - cacheEntry.LastCheckTick);
                        // Use the cache until you find a lastCheckTick value which is "older" than the current Environment.TickCount
                        if (tickCountDifference < CheckInterval)
                        {
                            // A cached failure is thrown again so it is re-cached with a fresh
                            // tick and raises Invalid again.
                            if (cacheEntry.LicenseException != null)
                                throw cacheEntry.LicenseException;

                            return cacheEntry.License;
                        }
                        // Avoid removing the value from the cache, in case of some subsequent exception!
                    }

                // No license was obtained before, or the value expired
                var license = MakeLicense(null);

                // The cache entry is written before Valid is raised, so handlers see the new
                // entry.
                var newCacheEntry = new CacheEntry(Environment.TickCount, license);
                lock (_serialize)
                    _cache[key] = newCacheEntry;
                OnValid();

                return license;
            }
            catch (LicenseException exception)
            {
                // Valid or trial license was not obtained. Determine why.
                // Use a new dummy license for the purpose of determining the reason
                License license = MakeTrialLicense(new BuiltInStore(), 0);

                // The failure is cached with the current tick, so a failing caller is not checked
                // again for CheckInterval milliseconds.
                var newCacheEntry = new CacheEntry(Environment.TickCount, license) { LicenseException = exception };
                lock (_serialize)
                    _cache[key] = newCacheEntry;

                var eventArgs = new ExceptionEventArgs(exception);
                OnInvalid(eventArgs);
            }
            return null;
        }

        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        private bool ValidateCallerName(
            [NotNull] License license,
            [NotNull] string callerName)
        {
            ContractUtils.RequiresNotNull(license, nameof(license));
            ContractUtils.RequiresNotNull(callerName, nameof(callerName));

            return CallerNamesUtility.ValidateStrings(license.EnabledCallerNamesStrings, callerName);
        }

        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        private bool ValidateCurrentPlatform([NotNull] License license)
        {
            ContractUtils.RequiresNotNull(license, nameof(license));

            // HasFlag requires every bit of the current platform value to be set in
            // EnabledPlatforms.
            return license.EnabledPlatforms.HasFlag(PlatformUtils.CurrentPlatform);
        }

        private bool ValidateOptionName([NotNull] License license)
        {
            ContractUtils.RequiresNotNull(license, nameof(license));

            // Option names match regardless of case.
            return license.EnabledOptionsStrings.ContainsIgnoreCase(OptionName);
        }

        #endregion

        #region Private Nested Classes

        // ReSharper disable once InconsistentNaming
        private class CacheEntry
        {
            #region Constructors

            public CacheEntry(int lastCheckTick, [CanBeNull] License license)
            {
                this.LastCheckTick = lastCheckTick;
                this.License = license;
            }

            #endregion

            #region Properties

            public int LastCheckTick { get; set; }

            [CanBeNull]
            public License License { get; private set; }

            [CanBeNull]
            public LicenseException LicenseException { get; set; }

            #endregion
        }

        #endregion

        #region Private Constants

        /// <summary>
        /// Cache lifetime in milliseconds, compared against Environment.TickCount differences.
        /// </summary>
        public const int CheckInterval = 10000;    // 10 seconds

        #endregion

        #region Private Fields

        [NotNull]
        private readonly Dictionary<string, CacheEntry> _cache = new Dictionary<string, CacheEntry>();
        [NotNull]
        private readonly object _serialize = new object();
        [CanBeNull]
        private CacheEntry _noCallerCacheEntry;

        #endregion
    }

#pragma warning restore CS0436 // Type conflicts with imported type
}
