using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

using JetBrains.Annotations;

using BriviNex.BaseLib.Collections.Generic.Extensions;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;

namespace BriviNex.BaseLib.Licensing
{
    /// <summary>
    /// Defines a store providing licenses that are already in memory.
    /// </summary>
    [ComVisible(false)]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public partial class BuiltInStore : LicenseStore
    {
        /// <summary>
        /// Determines whether this instance is secure.
        /// </summary>
        /// <value>
        /// <b>true</b> if the license store is determined to be secure; otherwise, <b>false</b>.
        /// </value>
        /// <remarks>
        /// <para>Always secure.</para>
        /// </remarks>        
        public override bool Secure
        {
            // The in-memory store always reports itself as secure.
            get { return true; }
        }

        /// <summary>
        /// Creates a <i>null</i> license.
        /// </summary>
        /// <returns>
        /// <b>null</b> license, not holding anything.
        /// </returns>
        /// <remarks>
        /// <para>A <b>null</b> license can be either stored in license store, in order to prevent
        ///	finding a real license, or used within the context of the licensing infrastructure
        /// (for instance, to present the licensing unit with a <i>null</i> license it requires). 
        /// </para>
        /// </remarks>
        [NotNull]
        public override License CreateLicense()
        {
            // The override keeps the base postcondition: the result is never null.
            ContractUtils.EnsuresNotNullResult<License>();
            return new License();
        }

        /// <summary>
        /// Tries to write a license to the license store. If another license with the same <i>ID</i>
        /// is already present, the original license is replaced by the new one.
        /// </summary>
        /// <param name="license">
        /// A new license to write. May not be <b>null</b>.
        /// </param>
        /// <returns>
        /// <b>true</b> if the license was successfully written; <b>false</b> otherwise.
        /// </returns>
        /// <remarks>
        /// <para>
        /// <note>
        /// The operation which reads/creates license is recommended to implement within a <c>lock</c>
        /// block of the actual <c>LicenseStore</c> instance.
        /// </note>
        /// </para>
        /// </remarks>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        public override bool PutLicense([NotNull] License license)
        {
            // The license's "ID" field is the dictionary key, so two licenses with the same ID
            // share one entry.
            var licenseId = license.GetStringField("ID");
            // A copy is stored so later changes to the caller's license object do not change the
            // stored one.
            var licenseCopy = new License(license);
            // Returns true unconditionally; the result does not depend on whether the ID was
            // already present.
            _licenseDictionary.AddNew(licenseId, licenseCopy);
            return true;
        }

        /// <summary>
        /// Keyed by license ID; it is not locked here, so concurrent callers must synchronize on
        /// the store.
        /// </summary>
        [NotNull]
        private readonly Dictionary<string, License> _licenseDictionary = new Dictionary<string, License>();
    }

}
