using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;

namespace BriviNex.BaseLib.Licensing
{
    /// <summary>
    /// An abstract base class defining the store for licenses.
    /// </summary>
    [ContractClass(typeof(LicenseStoreContract))]
    [ComVisible(false)]
    public abstract class LicenseStore
    {
        /// <summary>
        /// Initializes a new instance of the LicenseStore class.
        /// </summary>
        protected LicenseStore()
        {
        }

        /// <summary>
        /// Determines whether this instance is secure.
        /// </summary>
        /// <value>
        /// <b>true</b> if the license store is determined to be secure; otherwise, <b>false</b>.
        /// </value>
        /// <remarks>
        /// <para>Secure license stores (also called <i>license key containers</i>) have platform-dependent
        /// properties.</para>
        /// </remarks>        
        public abstract bool Secure
        {
            // The value depends on the store; it reports whether the store is secure, not whether
            // a license is valid.
            get;
        }

        /// <summary>
        /// Reads a license from the license store.
        /// </summary>
        /// <param name="licenseId">
        /// The license identifier. May be not <b>null</b> nor empty.
        /// </param>
        /// <param name="license">
        /// The managed representation of the license read, or
        /// <b>null</b> if the license of the given ID is not found.
        /// </param>
        /// <returns>
        /// <b>true</b> if operation succeeds; <b>false</b> otherwise (invalid license ID).
        /// </returns>
        /// <remarks>
        /// <para>
        /// <note>
        /// The operation which reads/creates license is recommended to implement within a <c>lock</c>
        /// block of the actual <c>LicenseStore</c> instance.
        /// </note>
        /// </para>
        /// </remarks>
        /// <exception cref="System.ArgumentNullException"><paramref name="licenseId"/> is <b>null</b>.</exception>
        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "1#")]
        public abstract bool GetLicense([NotNull] string licenseId, [CanBeNull] out License license);

        /// <summary>
        /// Tries to write a license to the license store. If another license with the same <i>ID</i>
        /// is already present, the original license is replaced by the new one.
        /// </summary>
        /// <param name="license">
        /// A new license to write. May not be <b>null</b>.
        /// </param>
        /// <returns>
        /// <b>true</b> when successful; <b>false</b> otherwise.
        /// </returns>
        /// <remarks>
        /// <para>
        /// <note>
        /// The operation which reads/creates license is recommended to implement within a <c>lock</c>
        /// block of the actual <c>LicenseStore</c> instance.
        /// </note>
        /// </para>
        /// </remarks>
        public abstract bool PutLicense([NotNull] License license);

        /// <summary>
        /// Creates a <i>null</i> license.
        /// </summary>
        /// <returns>
        /// <b>null</b> license, not holding anything.
        /// </returns>
        /// <remarks>
        /// <para>A <b>null</b> license can be either stored in license store, in order to prevent
        /// finding a real license, or used within the context of the licensing infrastructure
        /// (for instance, to present the licensing unit with a <i>null</i> license it requires).
        /// </para>
        /// </remarks>
        [NotNull]
        public virtual License CreateLicense()
        {
            // Derived stores must return a license object even when it holds nothing, never null.
            ContractUtils.EnsuresNotNullResult<License>();
            return new License();
        }
    }

}
