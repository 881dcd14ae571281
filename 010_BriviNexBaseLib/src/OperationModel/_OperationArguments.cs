namespace BriviNex.BaseLib.OperationModel
{
	/// <summary>
	/// Holds arguments of an operation.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
	[System.ComponentModel.Description("Holds arguments of an operation.")]
	[System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("EEE67FFB-A7B3-43C3-8BD9-47F2805C529A")]
	[BriviNex.BaseLib.Annotations.InterfaceKind(BriviNex.BaseLib.Annotations.ComInterfaceKind.SupportsEvents)]
	public interface _OperationArguments
	{
		/// <summary>
		/// An arbitrary object associated with the operation.
		/// </summary>
		/// <remarks>
		/// The meaning of this property, if any, depends on the particular operation class
		/// that uses the arguments object.
		/// </remarks>
		[JetBrains.Annotations.CanBeNull]
		object State
		{
			// State is read and written by the client. Only the operation class that consumes
			// these arguments gives it a meaning, so nothing here may assume its type or that it
			// is non-null.
			[System.ComponentModel.Description("An arbitrary object associated with the operation.")]
			get;
			// The setter stays on the COM interface so that scripts can attach their own context
			// object before passing the arguments on.
			set;
		}

		#region Methods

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
		[JetBrains.Annotations.CanBeNull]
		[System.Diagnostics.Contracts.Pure]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
		[System.ComponentModel.Description("Gets the Type of the current instance.")]
		System.Type GetType();

		#endregion

		#region Notification properties

		/// <summary>
		/// DispId(0) makes DisplayString the default member for COM clients, so a script that uses
		/// the object as a plain value gets this string. Moving the DispId to another member
		/// changes what such scripts print.
		/// </summary>
		[JetBrains.Annotations.CanBeNull]
		[System.Diagnostics.Contracts.Pure]
		[System.Runtime.InteropServices.DispId(0)]
		string DisplayString
		{
			// The Description sits on the getter so that COM type-library tools show it as the
			// help text for the property.
			[System.ComponentModel.Description("The display string for the current object.")]
			get;
		}

		#endregion
	}
}
