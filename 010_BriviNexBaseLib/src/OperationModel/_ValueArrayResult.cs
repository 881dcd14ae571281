namespace BriviNex.BaseLib.OperationModel
{
	/// <summary>
	/// Holds result of an operation in form of an array of generic Object values.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
	[System.ComponentModel.Description("Holds result of an operation in form of an array of generic Object values.")]
	[System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("5F388852-88D6-4C4E-AA5F-D7C692D4FE09")]
	[BriviNex.BaseLib.Annotations.InterfaceKind(BriviNex.BaseLib.Annotations.ComInterfaceKind.SupportsEvents)]
	[BriviNex.BaseLib.Annotations.MembersFrom(typeof(_OperationResult))]
	public interface _ValueArrayResult
	{
		#region Public properties

		/// <summary>
		/// Gets a generic array of Object values that is a successful result of the operation.
		/// </summary>
		[System.Diagnostics.Contracts.Pure]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
		[JetBrains.Annotations.CanBeNull]
		object[] ValueArray
		{
			// ValueArray is meaningful only when the operation succeeded. On failure it may be
			// null.
			[System.ComponentModel.Description("Gets a generic array of Object values that is a successful result of the operation.")]
			get;
			// The setter is marked not VB6 compatible, because VB6 cannot assign an array through
			// a property setter. SetValueArray exists so that VB6 clients can assign the array by
			// reference instead.
			[BriviNex.BaseLib.Annotations.VB6Compatible(false)]
			set;
		}

		#endregion

		/// <summary>
		/// Sets a generic array of Object values that is a successful result of the operation.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1045:DoNotPassTypesByReference", MessageId = "0#")]
		[System.ComponentModel.Description("Sets a generic array of Object values that is a successful result of the operation.")]
		void SetValueArray([JetBrains.Annotations.CanBeNull] ref object[] valueArray);

		/// <summary>
		/// Throws Exception if it is not a null reference. For the details, see <see cref="ThrowIfFailedHelper.ThrowIfFailed"/>.
		/// </summary>
		[System.ComponentModel.Description("Throws Exception if it is not a null reference.")]
		void ThrowIfFailed();

		/// <summary>
		/// Determines whether the specified object is equal to the current object. (For details, see <see cref="object.Equals(object)"/> method.)
		/// </summary>
		[System.Diagnostics.Contracts.Pure]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "obj")]
		[System.ComponentModel.Description("Determines whether the specified object is equal to the current object.")]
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
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
		[JetBrains.Annotations.CanBeNull]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
		[System.Diagnostics.Contracts.Pure]
		[System.ComponentModel.Description("Gets the Type of the current instance.")]
		System.Type GetType();

		/// <summary>
		/// Returns a string that represents the current object. (For details, see <see cref="object.ToString"/> method.)
		/// </summary>
		[System.Diagnostics.Contracts.Pure]
		[JetBrains.Annotations.CanBeNull]
		[System.ComponentModel.Description("Returns a string that represents the current object.")]
		string ToString();

		#region Notification properties

		/// <summary>
		/// The display string for the current object.
		/// </summary>
		[System.Diagnostics.Contracts.Pure]
		[System.Runtime.InteropServices.DispId(0)]
		[JetBrains.Annotations.CanBeNull]
		string DisplayString
		{
			// DispId(0) makes DisplayString the default member for COM clients and scripts.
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
			// The getter is NotNull.
			[System.ComponentModel.Description("Diagnostics information (such as warnings) assembled during the operation.")]
			get;
			// A replacement collection must be reflected in DiagnosticsCount and
			// DiagnosticsSummary.
			set;
		}

        /// <summary>
        /// Count of diagnostic information elements assembled during the operation.
        /// </summary>
        [System.Diagnostics.Contracts.Pure]
        int DiagnosticsCount
        {
            // Matches the element count of Diagnostics. It is zero when there are none.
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
			// One message per line. An empty collection gives an empty string.
			[System.ComponentModel.Description("Textual summary of diagnostics information, one message per line.")]
			get;
		}

		/// <summary>
		/// Gets or sets the numerical error code of the error.
		/// </summary>
		[System.Diagnostics.Contracts.Pure]
		int ErrorCode
		{
			// Writable independently of Exception, so the code and the exception may disagree.
			[System.ComponentModel.Description("Gets or sets the numerical error code of the error.")]
			get;
			// Setting the code does not set Exception.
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
			// May diverge from Exception.Message after it is written.
			set;
		}

		/// <summary>
		/// The first line of the error message.
		/// </summary>
		[System.Diagnostics.Contracts.Pure]
		[JetBrains.Annotations.NotNull]
		string ErrorMessageBrief
		{
			// Never null. It is an empty string when ErrorMessage is null, otherwise the text up
			// to the first line break.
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
			// Null means success. ThrowIfFailed throws this when it is non-null.
			[System.ComponentModel.Description("Gets or sets the information about the reason of the failure of the operation.")]
			get;
			// Setting Exception affects Succeeded, and whether ValueArray should be trusted.
			set;
		}

		/// <summary>
		/// Gets or sets the arbitrary object associated with the operation.
		/// </summary>
		[System.Diagnostics.Contracts.Pure]
		[JetBrains.Annotations.CanBeNull]
		object State
		{
			// An opaque object carried from the operation. Its meaning depends on that operation.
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
			// Derived from the error state, so it cannot be set directly.
			[System.ComponentModel.Description("Gets indication whether the operation has succeeded.")]
			get;
		}

		#endregion
	}
}
