namespace BriviNex.BaseLib.Licensing
{
	/// <summary>
	/// Licensing functionality.
	/// </summary>
	[System.CLSCompliant(true), System.Runtime.InteropServices.ComVisible(false)]
	public partial class LicensingRoot
	{
		/// <summary>
		/// Constructor for derived classes.
		/// </summary>
		/// <param name="secretBase">
		/// Key used to encrypt/decrypt licences. There are no constraints on the format or length.
		/// Differente for different software components.
		/// </param>
		/// <remarks>
		/// The actual secret key is created by mangling the licensing component name,
		/// license ID, entered by user, and the secret base.
		/// </remarks>
		public LicensingRoot([JetBrains.Annotations.NotNull] string secretBase)
		{
			// An empty string is rejected as well as null. This keeps the invariant that
			// SecretBase is never empty.
			System.Diagnostics.Contracts.Contract.Requires<System.ArgumentException>(!System.String.IsNullOrEmpty(secretBase), "Secret base must be neither null nor empty.");

			this.SecretBase = secretBase;
		}

		/// <summary>
		/// Determines whether it is required to obtain license from at least one store before proceeding.
		/// </summary>
		public bool LicensingStarted
		{
			get;
			private set;
		}

		/// <summary>
		/// Gets the secret base.
		/// </summary>
		[JetBrains.Annotations.NotNull]
		public string SecretBase
		{
			get;
			private set;
		}

		/// <summary>
		/// Can be overridden by a derived class to specify a different license handler.
		/// </summary>
		/// <returns>The license handler to be used.</returns>
		[JetBrains.Annotations.NotNull]
		protected virtual LicenseHandler CreateLicenseHandler()
		{
			System.Diagnostics.Contracts.Contract.Ensures(System.Diagnostics.Contracts.Contract.Result<LicenseHandler>() != null);

			// Each call builds a new handler from the same SecretBase. Overrides must never return
			// null, as the Ensures contract requires.
			return new LicenseHandler(this.SecretBase);
		}

		/// <summary>
		/// Can be overridden by a derived class to define built-in properties.
		/// </summary>
		/// <param name="builtInStore">Built-in property store.</param>
		protected virtual void DefineBuiltInLicenses([JetBrains.Annotations.NotNull] BuiltInStore builtInStore)
		{
			BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(builtInStore, "builtInStore");

			// Nothing by default
		}

		/// <summary>
		/// Can be overridden by a derived class to define license stores.
		/// </summary>
		/// <param name="licenseHandler">License handler.</param>
		protected virtual void DefineLicenseStores([JetBrains.Annotations.NotNull] LicenseHandler licenseHandler)
		{
			BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(licenseHandler, "licenseHandler");

			// Nothing by default
		}

		/// <summary>
		/// Obtains license. Returns <c>true</c> when a valid license was found, or <c>false</c> when licensing is not
		/// required to proceed.
		/// </summary>
		/// <param name="licensedEntityInformation">Licensed entity information.</param>
		/// <returns><c>true</c> when a valid license was found, or <c>false</c> when licensing is not
		/// required to proceed.</returns>
		protected virtual bool ObtainLicenses([JetBrains.Annotations.NotNull] LicensedEntityInformation licensedEntityInformation)
		{
			BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(licensedEntityInformation, "licensedEntityInformation");

			// Returning false tells callers that licensing is not required, so with no override
			// nothing is enforced.
			return false;  // Nothing by default
		}

		/// <exclude/>
		[System.Diagnostics.Contracts.ContractInvariantMethod, JetBrains.Annotations.UsedImplicitly]
		private void ObjectInvariant()
		{
			// The dictionary is created with the field and never reassigned, so the invariant
			// holds from construction.
			System.Diagnostics.Contracts.Contract.Invariant(this._verifiedLicenseDictionary != null);
			System.Diagnostics.Contracts.Contract.Invariant(!System.String.IsNullOrEmpty(this.SecretBase));
		}

		private bool _licensesObtained;
		[JetBrains.Annotations.NotNull]
		private readonly System.Collections.Generic.Dictionary<string, License> _verifiedLicenseDictionary = new System.Collections.Generic.Dictionary<string, License>();
	}
}
