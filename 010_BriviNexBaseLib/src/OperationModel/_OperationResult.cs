namespace BriviNex.BaseLib.OperationModel
{
	/// <summary>
	/// Holds result of an operation.
	/// </summary>
	[System.Diagnostics.Contracts.ContractClass(typeof(_OperationResultContract))]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
	[System.ComponentModel.Description("Holds result of an operation.")]
	[System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("A15E78B9-8D21-46F5-9194-CC1284911C7B")]
	[BriviNex.BaseLib.Annotations.InterfaceKind(BriviNex.BaseLib.Annotations.ComInterfaceKind.SupportsEvents)]
	public interface _OperationResult
	{
		#region Methods

		/// <summary>
		/// Gets the Type of the current instance. (For details, see <see cref="object.GetType"/> method.)
		/// </summary>
		[System.Diagnostics.Contracts.Pure]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
		[JetBrains.Annotations.CanBeNull]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
		[System.ComponentModel.Description("Gets the Type of the current instance.")]
		System.Type GetType();

		#endregion

		#region Notification properties

		/// <summary>
		/// The display string for the current object.
		/// </summary>
		[System.Diagnostics.Contracts.Pure]
		[JetBrains.Annotations.CanBeNull]
		[System.Runtime.InteropServices.DispId(0)]
		string DisplayString
		{
			// DispId(0) makes DisplayString the default member of the result for COM clients and
			// scripts.
			[System.ComponentModel.Description("The display string for the current object.")]
			get;
		}

		/// <summary>
		/// Diagnostics information (such as warnings) assembled during the operation.
		/// </summary>
		[BriviNex.BaseLib.Testing.InvalidValue(null, typeof(System.ArgumentNullException))]
		[System.Diagnostics.Contracts.Pure]
		[JetBrains.Annotations.NotNull]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
		ExceptionCollection Diagnostics
		{
			// The testing attribute declares null invalid, with ArgumentNullException expected.
			// The collection must be non-null at all times because the getter is NotNull.
			[System.ComponentModel.Description("Diagnostics information (such as warnings) assembled during the operation.")]
			get;
			// Replacing the collection must keep DiagnosticsCount and DiagnosticsSummary
			// consistent with it.
			set;
		}

        /// <summary>
        /// Count of diagnostic information elements assembled during the operation.
        /// </summary>
        [System.Diagnostics.Contracts.Pure]
        int DiagnosticsCount
        {
            // Equals the number of elements in Diagnostics. A result with no diagnostics reports
            // zero.
            [System.ComponentModel.Description("Count of diagnostic information elements assembled during the operation.")]
            get;
        }

		/// <summary>
		/// Textual summary of diagnostics information, one message per line.
		/// </summary>
		[BriviNex.BaseLib.Testing.InvalidValue(null, typeof(System.ArgumentNullException))]
		[System.Diagnostics.Contracts.Pure]
		[JetBrains.Annotations.NotNull]
		string DiagnosticsSummary
		{
			// Gives one message per line. An empty collection yields an empty string, never null.
			[System.ComponentModel.Description("Textual summary of diagnostics information, one message per line.")]
			get;
		}

		/// <summary>
		/// Gets or sets the numerical error code of the error.
		/// </summary>
		[System.Diagnostics.Contracts.Pure]
		int ErrorCode
		{
			// ErrorCode can be set independently of Exception. Callers should not assume the two
			// stay in sync.
			[System.ComponentModel.Description("Gets or sets the numerical error code of the error.")]
			get;
			// Setting a code alone does not populate Exception.
			set;
		}

		/// <summary>
		/// Gets or sets a message that describes the current exception. (For details, see <see cref="System.Exception"/> class.)
		/// </summary>
		[System.Diagnostics.Contracts.Pure]
		[JetBrains.Annotations.CanBeNull]
		string ErrorMessage
		{
			// May be null when the operation has no error message.
			[System.ComponentModel.Description("Gets or sets a message that describes the current exception.")]
			get;
			// The written text may differ from Exception.Message.
			set;
		}

		/// <summary>
		/// The first line of the error message.
		/// </summary>
		[System.Diagnostics.Contracts.Pure]
		[JetBrains.Annotations.NotNull]
		string ErrorMessageBrief
		{
			// NotNull: a null or empty ErrorMessage gives an empty string. A multi-line message
			// keeps only the text before its first line break.
			[System.ComponentModel.Description("The first line of the error message.")]
			get;
		}

		/// <summary>
		/// Gets or sets the information about the reason of the failure of the operation.
		/// </summary>
		[System.Diagnostics.Contracts.Pure]
		[JetBrains.Annotations.CanBeNull]
		System.Exception Exception
		{
			// Null means no failure. ThrowIfFailed throws this object when it is set and does
			// nothing when it is null.
			[System.ComponentModel.Description("Gets or sets the information about the reason of the failure of the operation.")]
			get;
			// Assigning Exception changes Succeeded and the behaviour of ThrowIfFailed.
			set;
		}

		/// <summary>
		/// Gets or sets the arbitrary object associated with the operation.
		/// </summary>
		[System.Diagnostics.Contracts.Pure]
		[JetBrains.Annotations.CanBeNull]
		object State
		{
			// State is opaque to the result and only carried through. Its meaning belongs to the
			// operation that produced the result.
			[System.ComponentModel.Description("Gets or sets the arbitrary object associated with the operation.")]
			get;
			// The setter accepts null.
			set;
		}

		/// <summary>
		/// Gets indication whether the operation has succeeded.
		/// </summary>
		[System.Diagnostics.Contracts.Pure]
		bool Succeeded
		{
			// Read-only. It is derived from the error state, so callers must set Exception rather
			// than this property.
			[System.ComponentModel.Description("Gets indication whether the operation has succeeded.")]
			get;
		}

		#endregion

		/// <summary>
		/// Throws Exception if it is not a null reference. For details, see <see cref="ThrowIfFailedHelper.ThrowIfFailed"/>.
		/// </summary>
		[System.ComponentModel.Description("Throws Exception if it is not a null reference.")]
		void ThrowIfFailed();
	}
}
