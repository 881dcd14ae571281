using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Linq;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;

namespace BriviNex.BaseLib.Licensing
{
    /// <summary>
    /// License handler.
    /// </summary>
    [ComVisible(false)]
    public class LicenseHandler
    {
        #region Declarations

        /// <summary>
        /// Number of outstanding requests.
        /// </summary>
        int _requestCount;

        /// <summary>
        /// List of license stores (in their priority order).
        /// </summary>
        [NotNull]
        readonly List<LicenseStore> _licenseStoreList = new List<LicenseStore>();

        #endregion


        #region Constructors and destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="LicenseHandler"/> class.
        /// </summary>
        /// <param name="secretBase">The secret base for generating activation key.</param>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public LicenseHandler([NotNull] string secretBase)
        {
            // A null or empty secret base throws ArgumentException.
            Contract.Requires<ArgumentException>(!String.IsNullOrEmpty(secretBase), "Secret base must be neither null nor empty.");

            SecretBase = secretBase;
            // The built-in store comes first in the lookup order.
            AddBuiltInStore();
        }

        #endregion


        #region Public properties

        /// <summary>
        /// Gets the built-in store license object.
        /// </summary>
        /// <value>The built-in store license object, or <c>null</c> if no built-in store is present.</value>
        [CanBeNull]
        public BuiltInStore BuiltInStore
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets a value indicating whether this instance needs a licensor.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance needs a licensor; otherwise, <c>false</c>.
        /// </value>
        public virtual bool NeedsLicensor
        {
            [JetBrains.Annotations.Pure]
            [System.Diagnostics.Contracts.Pure]
            get
            {
                // Any single non-secure store is enough to require a licensor. With no stores at
                // all this is false, so the handler counts as ready.
                return _licenseStoreList.Any(licenseStore => !licenseStore.Secure);
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is ready.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is ready; otherwise, <c>false</c>.
        /// </value>
        /// <remarks>
        /// <para>
        /// An object can only call methods on the <see cref="LicenseHandler"/> class instance if it is "ready" - this is determined by either:
        /// <list type="bullet">
        /// <item><description>
        /// having added a secure license store to the license handler before calling
        /// <see cref="Request"/> method, or</description></item>
        /// <item><description>
        /// by making sure that the <see cref="Licensor"/> property is non-null - either
        /// before calling the <see cref="Request"/> method, or afterwards, but before
        /// calling a community-specific method.</description></item>
        /// </list>
        /// </para>
        /// </remarks>
        public bool Ready
        {
            // Example: with one secure store this is true without a licensor; adding one
            // non-secure store makes it false until Licensor is non-null.
            [JetBrains.Annotations.Pure]
            [System.Diagnostics.Contracts.Pure]
            get { return (!NeedsLicensor) || (Licensor != null); }
        }

        /// <summary>
        /// Gets a value indicating whether this instance has been "requested".
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance has been requested; otherwise, <c>false</c>.
        /// </value>
        public bool Requested
        {
            // Requests are counted, not flagged, so the handler stays requested until every
            // Request has a matching Release.
            [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            get { return (_requestCount != 0); }
        }

        /// <summary>
        /// Gets or sets the secret base.
        /// </summary>
        /// <value>The secret base.</value>
        [NotNull]
        [InvalidValue(null, typeof (ArgumentNullException))]
        public string SecretBase
        {
            get; set;
        }

        #endregion


        #region Public methods

        /// <summary>
        /// Adds a license store to the list of stores.
        /// </summary>
        /// <param name="licenseStore">The license store to add.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public void AddLicenseStore([NotNull] LicenseStore licenseStore)
        {
            // Stores can only be added before the first request. The order of addition is the
            // lookup priority used by ObtainLicense.
            ContractUtils.RequiresNotNull(licenseStore, "licenseStore");
            Contract.Requires<InvalidOperationException>(!Requested);

            _licenseStoreList.Add(licenseStore);
        }

        /// <summary>
        /// Factory method for creating an instance of the licensor object.
        /// </summary>
        /// <returns>
        /// The licensor object - an instance of the <see cref="Licensor"/> class or a derived class.
        /// </returns>
        /// <remarks>
        /// <para>
        /// This method can be overridden by derived classes if they need to specify the instance
        /// of the <see cref="Licensor"/> class or a derived class that is employed by the
        /// <see cref="Request"/> method.
        /// They need this when they need to call methods that are not defined in the
        /// <see cref="Licensor"/> class (but are defined in derived classes).
        /// </para>
        /// </remarks>
        [NotNull]
        [SuppressMessage("Microsoft.Reliability", "CA2000")]
        public virtual Licensor CreateLicensor()
        {
            ContractUtils.EnsuresNotNullResult<Licensor>();

            return new Licensor();
        }

        /// <summary>
        /// Determines whether the specified license is valid.
        /// </summary>
        /// <param name="licensedEntityInformation">The licensed entity information.</param>
        /// <param name="license">The license.</param>
        /// <returns><c>true</c> if the specified license is valid; otherwise, <c>false</c>.</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public virtual bool IsLicenseValid([CanBeNull] LicensedEntityInformation licensedEntityInformation, [NotNull] License license)
        {
            ContractUtils.RequiresNotNull(license, "license");

            // An activation key ties a license to the secret base, and only a licensor could check it; the
            // Licensor class offers no such check, so a license that carries a key is not taken as valid.
            // A license without a key is one that the code itself defines (the built-in store); it is valid
            // when its own data fields hold for the licensed entity.
            if (license.KeySize != 0)
                return false;
            string offendingDataField;
            return !license.IsInvalid(licensedEntityInformation, out offendingDataField);
        }

        /// <summary>
        /// Obtains a verified license for the specified license identification.
        /// </summary>
        /// <param name="licenseId">The license identification.</param>
        /// <param name="licensedEntityInformation">The licensed entity information.</param>
        /// <param name="license">The license, if such a license has been found, or <c>null</c> if no such license has been found.</param>
        /// <returns><c>true</c> if success; otherwise, <c>false</c>.</returns>
        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "2#")]
        public bool ObtainVerifiedLicense([NotNull] string licenseId, [NotNull] LicensedEntityInformation licensedEntityInformation,
            [CanBeNull] out License license)
        {
            Contract.Requires<ArgumentException>(!String.IsNullOrEmpty(licenseId), "License ID must be neither null nor empty.");
            ContractUtils.RequiresNotNull(licensedEntityInformation, "licensedEntityInformation");
            // A verified lookup needs a ready handler; unverified lookups through ObtainLicense do
            // not.
            Contract.Requires<InvalidOperationException>(Ready);

            return ObtainLicense(licenseId, licensedEntityInformation, true, out license);
        }

        /// <summary>
        /// Requests the license handler: from now on, no license store can be added, and the licensor is
        /// created if a non-secure store needs one.
        /// </summary>
        public void Request()
        {
            _requestCount++;
            if (Licensor == null && NeedsLicensor)
                Licensor = CreateLicensor();
        }

        /// <summary>
        /// Releases a license requested by the <see cref="Request"/> method.
        /// </summary>
        /// <remarks>
        /// <para>
        /// Note that if a derived class has its own resources (in addition to calling base class code),
        /// it must release them after the call to <see cref="Release"/> method returns - typically
        /// only if <see cref="Requested"/> value is <c>false</c>.
        /// </para>
        /// </remarks>
        public void Release()
        {
            // Release without an outstanding request throws InvalidOperationException.
            Contract.Requires<InvalidOperationException>(Requested);

            _requestCount--;
            if (!Requested)
                Licensor = null;
        }

        #endregion


        #region Protected properties

        /// <summary>
        /// Gets the licensor instance.
        /// </summary>
        /// <value>The licensor instance or <c>null</c> if no licensor is needed.</value>
        [CanBeNull]
        protected Licensor Licensor
        {
            get; private set;
        }

        #endregion


        #region Protected methods

        /// <summary>
        /// Adds the built-in store.
        /// </summary>
        protected void AddBuiltInStore()
        {
            // BuiltInStore is assigned before AddLicenseStore runs. If the handler is already
            // requested, the property is therefore set even though the add throws.
            BuiltInStore = CreateBuiltInStore();
            AddLicenseStore(BuiltInStore);
        }

        /// <summary>
        /// Factory method for creating an instance of the built-in store object.
        /// </summary>
        /// <returns>The built-in store object - an instance of the <see cref="BriviNex.BaseLib.Licensing.BuiltInStore"/> class.</returns>
        [NotNull]
        protected virtual BuiltInStore CreateBuiltInStore()
        {
            ContractUtils.EnsuresNotNullResult<BuiltInStore>();

            // The store receives IsLicenseValid bound to this instance, so an override in a
            // derived handler is the one the store calls.
            return new BuiltInStore(this.IsLicenseValid);
        }

        /// <summary>
        /// Obtains a license for the specified license identification.
        /// </summary>
        /// <param name="licenseId">The license identification.</param>
        /// <param name="licensedEntityInformation">The licensed entity information.</param>
        /// <param name="verify">if set to <c>true</c> verify the license.</param>
        /// <param name="license">The license, if such a license has been found, or <c>null</c> if no such license has been found.</param>
        /// <returns><c>true</c> if success; otherwise, <c>false</c>.</returns>
        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "3#")]
        protected virtual bool ObtainLicense([NotNull] string licenseId, [NotNull] LicensedEntityInformation licensedEntityInformation,
            bool verify, [CanBeNull] out License license)
        {
            Contract.Requires<ArgumentException>(!String.IsNullOrEmpty(licenseId), "License ID must be neither null nor empty.");
            ContractUtils.RequiresNotNull(licensedEntityInformation, "licensedEntityInformation");
            // Verification requires Ready; a plain lookup with verify false is allowed on a
            // handler that is not ready.
            Contract.Requires<InvalidOperationException>(!verify || Ready);

            // The out parameter must be assigned on every path, including an empty store list.
            license = null;
            // Stores are searched in the order they were added. The first store whose GetLicense
            // returns true wins, and later stores are not consulted.
            foreach (LicenseStore licenseStore in _licenseStoreList)
            {
                // Only the built-in store records the license it returned, for later license
                // operations such as packaging.
                if (licenseStore.GetLicense(licenseId, out license))
                {
                    // Remember the license as used for license operations (like packaging)
                    // if the license store is built-in
                    if (BuiltInStore == licenseStore)
                        BuiltInStore.ReadLicense = license;

                    // Without verification, Verified is left exactly as the store produced it.
                    if (!verify)
                        return true;
                    else
                    {
                        // Licenses from the built-in store are not checked here, because that
                        // store already holds IsLicenseValid. Licenses from all other stores have
                        // Verified overwritten with the result.
                        if (BuiltInStore != licenseStore)
                            license.Verified = IsLicenseValid(licensedEntityInformation, license);
                    }

                    // True means a license was found, not that it is valid; callers must read
                    // Verified for that.
                    return true;
                }
            }

            // Clear the out parameter in case it changed value since last entry
            license = null;
            // A store may have written a value to the out parameter on a failed lookup, so it is
            // reset to null before reporting failure.
            return false;
        }

        /// <summary>
        /// Removes the built-in store.
        /// </summary>
        protected void RemoveBuiltInStore()
        {
            // Only meaningful while a built-in store exists; without one this throws
            // InvalidOperationException.
            Contract.Requires<InvalidOperationException>(BuiltInStore != null);

            _licenseStoreList.Remove(BuiltInStore);
            BuiltInStore = null;
        }

        /// <summary>
        /// Unprepares this instance.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Unprepare")]
        protected virtual void Unprepare()
        {
            // Requires a built-in store; without one this throws InvalidOperationException.
            Contract.Requires<InvalidOperationException>(BuiltInStore != null);

            RemoveBuiltInStore();
        }

        #endregion
    }
}
