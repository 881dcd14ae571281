namespace BriviNex.BaseLib.OperationModel
{
	/// <summary>
	/// Provides data for the operation events.
	/// </summary>
	[System.Diagnostics.Contracts.ContractClass(typeof(_OperationEventArgsContract))]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
	[System.ComponentModel.Description("Provides data for the operation events.")]
	[System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("0D1744A4-D97B-44F8-8C0F-C0526D0F4A89")]
	[BriviNex.BaseLib.Annotations.InterfaceKind(BriviNex.BaseLib.Annotations.ComInterfaceKind.SupportsEvents)]
	public interface _OperationEventArgs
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
		/// Diagnostics information (such as warnings) assembled during the operation.
		/// </summary>
		[BriviNex.BaseLib.Testing.InvalidValue(null, typeof(System.ArgumentNullException))]
		[System.Diagnostics.Contracts.Pure]
		[JetBrains.Annotations.NotNull]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
		ExceptionCollection Diagnostics
		{
			// The testing attribute declares null an invalid value for this property, expected to
			// raise ArgumentNullException. Implementations must reject null in the setter rather
			// than store it, because the NotNull getter relies on that.
			[System.ComponentModel.Description("Diagnostics information (such as warnings) assembled during the operation.")]
			get;
			// The setter replaces the whole collection. DiagnosticsCount and DiagnosticsSummary
			// must reflect the new collection afterwards.
			set;
		}

        /// <summary>
        /// Count of diagnostic information elements assembled during the operation.
        /// </summary>
        [System.Diagnostics.Contracts.Pure]
        int DiagnosticsCount
        {
            // DiagnosticsCount is exposed separately so that COM and script clients can test for
            // diagnostics without enumerating the collection. It should always equal the number of
            // elements in Diagnostics.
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
			// DiagnosticsSummary is NotNull and declared invalid when null, so an empty
			// diagnostics collection must give an empty string, not null.
			[System.ComponentModel.Description("Textual summary of diagnostics information, one message per line.")]
			get;
		}

		/// <summary>
		/// Gets the numerical error code of the error.
		/// </summary>
		[System.Diagnostics.Contracts.Pure]
		int ErrorCode
		{
			// ErrorCode is writable here, so event handlers can set it independently of Exception.
			// Implementations should not assume the two agree.
			[System.ComponentModel.Description("Gets the numerical error code of the error.")]
			get;
			// Setting ErrorCode does not by itself clear or create Exception.
			set;
		}

		/// <summary>
		/// Gets a message that describes the current exception. (For details, see <see cref="System.Exception"/> class.)
		/// </summary>
		[System.Diagnostics.Contracts.Pure]
		[JetBrains.Annotations.CanBeNull]
		string ErrorMessage
		{
			// ErrorMessage can be null, for example when there is no error.
			[System.ComponentModel.Description("Gets or sets a message that describes the current exception.")]
			get;
			// Writing ErrorMessage may diverge from Exception.Message. Readers that need the
			// exception text should read Exception.
			set;
		}

		/// <summary>
		/// The first line of the error message.
		/// </summary>
		[System.Diagnostics.Contracts.Pure]
		[JetBrains.Annotations.NotNull]
		string ErrorMessageBrief
		{
			// ErrorMessageBrief is NotNull even though ErrorMessage may be null, so a missing
			// message must produce an empty string. For a message "Timeout\nat device 3" it gives
			// "Timeout".
			[System.ComponentModel.Description("The first line of the error message.")]
			get;
		}

		/// <summary>
		/// Gets the current exception. Contains null reference when no exception.
		/// </summary>
		[System.Diagnostics.Contracts.Pure]
		[JetBrains.Annotations.CanBeNull]
		System.Exception Exception
		{
			// A null Exception is the "no error" state.
			[System.ComponentModel.Description("Gets the current exception. Contains null reference when no exception.")]
			get;
			// Assigning Exception changes what Succeeded reports.
			set;
		}

		/// <summary>
		/// Gets indication whether the operation has succeeded.
		/// </summary>
		[System.Diagnostics.Contracts.Pure]
		bool Succeeded
		{
			// Succeeded is read-only. It is derived from the error state, not stored
			// independently.
			[System.ComponentModel.Description("Gets indication whether the operation has succeeded.")]
			get;
		}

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
			// DispId(0) makes DisplayString the default member seen by COM clients and scripts.
			[System.ComponentModel.Description("The display string for the current object.")]
			get;
		}

		#endregion
	}
}
