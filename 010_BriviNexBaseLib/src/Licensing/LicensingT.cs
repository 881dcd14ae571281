namespace BriviNex.BaseLib.Licensing
{
	/// <summary>
	/// <b>Licensing</b> - a class providing the logic code licensing functionality.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces")]
	[System.CLSCompliant(true), System.Runtime.InteropServices.ComVisible(false)]
	public partial class Licensing : LicensingRoot, ILicensing
	{
		// ------------------------------------------------------------------------------
		// Public constructor
		// ------------------------------------------------------------------------------

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="secretBase">
		/// Key used to encrypt/decrypt licences. There are no constraints on the format or length.
		/// Differente for different software components.
		/// </param>
		/// <param name="componentName">
		/// Name of this application using licensing. Licenses for the same application are compatible.
		/// </param>
		/// <param name="licenseId">
		/// License ID. Licenses with different IDs in one application are not compatible.
		/// </param>
		/// <param name="licensedEntityInformation">Licensed entity information.</param>
		/// <remarks>
		/// The actual key is created by mangling the application name, license ID, and the secret base.
		/// <para>
		/// E.g. ... Basic, Standard, Professional
		/// </para></remarks>
		public Licensing([JetBrains.Annotations.NotNull] string secretBase,
			[JetBrains.Annotations.NotNull] string componentName, [JetBrains.Annotations.NotNull] string licenseId,
			[JetBrains.Annotations.NotNull] LicensedEntityInformation licensedEntityInformation)
			: base(secretBase)
		{
			// This repeats the base check so the contract is stated on this constructor as well.
			// The base constructor has already enforced it by this point.
			System.Diagnostics.Contracts.Contract.Requires<System.ArgumentException>(!System.String.IsNullOrEmpty(secretBase), "Secret base must be neither null nor empty.");
			System.Diagnostics.Contracts.Contract.Requires<System.ArgumentException>(!System.String.IsNullOrEmpty(componentName), "Licensing component name must be neither null nor empty.");
			System.Diagnostics.Contracts.Contract.Requires<System.ArgumentException>(!System.String.IsNullOrEmpty(licenseId), "License ID must be neither null nor empty.");
			BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(licensedEntityInformation, "licensedEntityInformation");

			// All three values are set once here and have private setters. The invariants below
			// rely on them never becoming null or empty afterwards.
			this.ComponentName = componentName;
			this.LicensedEntityInformation = licensedEntityInformation;
			this.LicenseId = licenseId;
		}

		// ------------------------------------------------------------------------------
		// Public properties
		// ------------------------------------------------------------------------------

		/// <summary>
		/// Name of this software using licensing. Used to differentiate licenses.
		/// </summary>
		[JetBrains.Annotations.NotNull]
		public string ComponentName
		{
			get;
			private set;
		}

		/// <summary>
		/// Licensed entity information.
		/// </summary>
		[JetBrains.Annotations.NotNull]
		public LicensedEntityInformation LicensedEntityInformation
		{
			get;
			private set;
		}

		/// <summary>
		/// License ID. Used to differentiate licenses.
		/// </summary>
		[JetBrains.Annotations.NotNull]
		public string LicenseId
		{
			get;
			private set;
		}

		/// <summary>
		/// Gets the currently active license.
		/// </summary>
		/// <value>
		/// The license.
		/// </value>
		[JetBrains.Annotations.CanBeNull]
		public License License
		{
			get;
			private set;
		}

		// ------------------------------------------------------------------------------
		// Public methods
		// ------------------------------------------------------------------------------

		/// <summary>
		/// Determines whether the specified license is invalid.
		/// </summary>
		/// <param name="license">The license.</param>
		/// <param name="offendingDataField">The offending data field, if any.</param>
		/// <returns><c>true</c> if the specified license is invalid; <c>false</c>
		/// otherwise.</returns>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId="0")]
		public bool IsInvalidLicense([JetBrains.Annotations.NotNull] License license,
			[JetBrains.Annotations.CanBeNull] out string offendingDataField)

		{
			// The license checks itself against this instance's entity information.
			// offendingDataField receives the field that failed, or may stay null.
			return license.IsInvalid(this.LicensedEntityInformation, out offendingDataField);
		}

		/// <summary>
		/// Passivates the license (revokes the current license, if any).
		/// </summary>
		public virtual void PassivateLicense()
		{
			// The current license is copied to a local because RevokeLicense takes it by ref and
			// may change the reference. The property is cleared afterwards, whatever the local
			// ends up holding.
			License license = this.License;
			// With no active license the call does nothing, so calling it more than once has no
			// further effect.
			if (license == null)
				return;
			RevokeLicense(ref license);
			this.License = null;
		}

		/// <summary>
		/// Starts licensing. Redirects to <see cref="StartLicensing"/>.
		/// </summary>
		public void Start()
		{
			// Start and Stop only forward to StartLicensing and StopLicensing, so any licensing
			// behaviour belongs in those methods.
			StartLicensing();
		}

		/// <summary>
		/// Finalizes licensing, runs cleanup. Redirects to <see cref="StopLicensing"/>.
		/// </summary>
		public void Stop()
		{
			StopLicensing();
		}

		// ------------------------------------------------------------------------------
		// Private members
		// ------------------------------------------------------------------------------
		/// <exclude/>
		[System.Diagnostics.Contracts.ContractInvariantMethod, JetBrains.Annotations.UsedImplicitly]
		private void ObjectInvariant()
		{
			System.Diagnostics.Contracts.Contract.Invariant(!System.String.IsNullOrEmpty(this.ComponentName));
			System.Diagnostics.Contracts.Contract.Invariant(this.LicensedEntityInformation != null);
			System.Diagnostics.Contracts.Contract.Invariant(!System.String.IsNullOrEmpty(this.LicenseId));
		}
	}

}
