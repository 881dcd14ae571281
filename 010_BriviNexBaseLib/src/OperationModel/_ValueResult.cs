namespace BriviNex.BaseLib.OperationModel
{
	/// <summary>
	/// Holds result of an operation in form of a generic Object value.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
	[System.ComponentModel.Description("Holds result of an operation in form of a generic Object value.")]
	[System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("AD960B5D-7726-4CD5-9099-D66E300F9BC0")]
	[BriviNex.BaseLib.Annotations.InterfaceKind(BriviNex.BaseLib.Annotations.ComInterfaceKind.SupportsEvents)]
	[BriviNex.BaseLib.Annotations.MembersFrom(typeof(_OperationResult))]
	public interface _ValueResult
	{
		#region Public properties

		/// <summary>
		/// Gets a generic Object value that is a successful result of the operation.
		/// </summary>
		[System.Diagnostics.Contracts.Pure]
		[JetBrains.Annotations.CanBeNull]
		object Value
		{
			// Value is the successful result. Check Succeeded first, because a failed operation
			// may leave it null.
			[System.ComponentModel.Description("Gets a generic Object value that is a successful result of the operation.")]
			get;
			// Changing Value also changes what ValueType reports.
			set;
		}

		/// <summary>
		/// Returns the type of the Value, or null if there is no value.
		/// </summary>
		[System.Diagnostics.Contracts.Pure]
		[JetBrains.Annotations.CanBeNull]
		System.Type ValueType
		{
			// ValueType returns null when Value is null, so a null Value and a Value of unknown
			// type are distinguishable only through this property. For a boxed int it gives
			// System.Int32.
			[System.ComponentModel.Description("Returns the type of the Value, or null if there is no value.")]
			get;
		}

		#endregion

		/// <summary>
		/// Throws Exception if it is not a null reference. For the details, see <see cref="ThrowIfFailedHelper.ThrowIfFailed"/>.
		/// </summary>
		[System.ComponentModel.Description("Throws Exception if it is not a null reference.")]
		void ThrowIfFailed();

		/// <summary>
		/// Determines whether the specified object is equal to the current object. (For details, see <see cref="object.Equals(object)"/> method.)
		/// </summary>
		[System.ComponentModel.Description("Determines whether the specified object is equal to the current object.")]
		[System.Diagnostics.Contracts.Pure]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "obj")]
		bool Equals([JetBrains.Annotations.CanBeNull] object obj);

		/// <summary>
		/// Returns a hash code for the current object. (For details, see <see cref="object.GetHashCode"/> method.)
		/// </summary>
		[System.Diagnostics.Contracts.Pure]
		[System.ComponentModel.Description("Returns a hash code for the current object.")]
		int GetHashCode();

		/// <summary>
		/// Gets the Type of the current instance. (For details, see <see cref="object.GetType"/> method.)
		/// </summary>
		[System.Diagnostics.Contracts.Pure]
		[System.ComponentModel.Description("Gets the Type of the current instance.")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
		[JetBrains.Annotations.CanBeNull]
		System.Type GetType();

		/// <summary>
		/// Returns a string that represents the current object. (For details, see <see cref="object.ToString"/> method.)
		/// </summary>
		[JetBrains.Annotations.CanBeNull]
		[System.Diagnostics.Contracts.Pure]
		[System.ComponentModel.Description("Returns a string that represents the current object.")]
		string ToString();

		#region Notification properties

		/// <summary>
		/// The display string for the current object.
		/// </summary>
		[System.Diagnostics.Contracts.Pure]
		[JetBrains.Annotations.CanBeNull]
		[System.Runtime.InteropServices.DispId(0)]
		string DisplayString
		{
			// DispId(0) makes DisplayString the default member, so scripts printing the result see
			// this string.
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
			// The getter must never return null.
			[System.ComponentModel.Description("Diagnostics information (such as warnings) assembled during the operation.")]
			get;
			// Replacing the collection must keep DiagnosticsCount and DiagnosticsSummary
			// consistent.
			set;
		}

        /// <summary>
        /// Count of diagnostic information elements assembled during the operation.
        /// </summary>
        [System.Diagnostics.Contracts.Pure]
        int DiagnosticsCount
        {
            // Equals the number of diagnostics. It is zero when the collection is empty.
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
			// One message per line. An empty string is returned when there are no diagnostics.
			[System.ComponentModel.Description("Textual summary of diagnostics information, one message per line.")]
			get;
		}

		/// <summary>
		/// Gets or sets the numerical error code of the error.
		/// </summary>
		[System.Diagnostics.Contracts.Pure]
		int ErrorCode
		{
			// ErrorCode can be set independently of Exception.
			[System.ComponentModel.Description("Gets or sets the numerical error code of the error.")]
			get;
			// Setting it does not create an Exception.
			set;
		}

		/// <summary>
		/// Gets or sets a message that describes the current exception. (For details, see <see cref="System.Exception"/> class.)
		/// </summary>
		[System.Diagnostics.Contracts.Pure]
		[JetBrains.Annotations.CanBeNull]
		string ErrorMessage
		{
			// May be null when there is no error.
			[System.ComponentModel.Description("Gets or sets a message that describes the current exception.")]
			get;
			// Written text can differ from Exception.Message.
			set;
		}

		/// <summary>
		/// The first line of the error message.
		/// </summary>
		[System.Diagnostics.Contracts.Pure]
		[JetBrains.Annotations.NotNull]
		string ErrorMessageBrief
		{
			// Never null. It is empty when ErrorMessage is null, otherwise the first line only.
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
			// Null means success. ThrowIfFailed throws the object when it is set.
			[System.ComponentModel.Description("Gets or sets the information about the reason of the failure of the operation.")]
			get;
			// Setting Exception changes Succeeded.
			set;
		}

		/// <summary>
		/// Gets or sets the arbitrary object associated with the operation.
		/// </summary>
		[System.Diagnostics.Contracts.Pure]
		[JetBrains.Annotations.CanBeNull]
		object State
		{
			// State is carried through unchanged. Its meaning belongs to the originating
			// operation.
			[System.ComponentModel.Description("Gets or sets the arbitrary object associated with the operation.")]
			get;
			// Null is allowed.
			set;
		}

		/// <summary>
		/// Gets indication whether the operation has succeeded.
		/// </summary>
		[System.Diagnostics.Contracts.Pure]
		bool Succeeded
		{
			// Derived from the error state, so it is read-only.
			[System.ComponentModel.Description("Gets indication whether the operation has succeeded.")]
			get;
		}

		#endregion
	}
}
