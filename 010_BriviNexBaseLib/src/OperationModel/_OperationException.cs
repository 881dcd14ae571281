using System.Runtime.InteropServices;

namespace BriviNex.BaseLib.OperationModel
{
	/// <summary>
	/// Exceptions arising from performing operations.
	/// </summary>
	[System.CLSCompliant(false)]
	[System.Runtime.InteropServices.ComVisible(true)]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
	[System.ComponentModel.Description("Exceptions arising from performing operations.")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[BriviNex.BaseLib.Annotations.InterfaceKind(BriviNex.BaseLib.Annotations.ComInterfaceKind.SupportsEvents)]
	[BriviNex.BaseLib.Annotations.MembersFrom(typeof(System.Runtime.InteropServices._Exception))]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
	[Guid("33B3C6E9-784C-41DA-BDCF-A05A45CA274E")]
	public interface _OperationException
	{
		#region Methods

		/// <summary>
		/// Returns a string that represents the current object. (For details, see <see cref="object.ToString"/> method.)
		/// </summary>
		[System.Diagnostics.Contracts.Pure]
		[JetBrains.Annotations.CanBeNull]
		[System.ComponentModel.Description("Returns a string that represents the current object.")]
		string ToString();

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
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
		[System.Diagnostics.Contracts.Pure]
		[JetBrains.Annotations.CanBeNull]
		[System.ComponentModel.Description("Gets the Type of the current instance.")]
		System.Type GetType();
		/// <summary>
		/// Gets a string representation of the immediate frames on the call stack.
		/// </summary>
		/// <returns>
		/// A string that describes the immediate frames of the call stack.
		/// </returns>
		/// <seealso cref="System.Exception.StackTrace"/>
		[System.Diagnostics.Contracts.Pure]
		[JetBrains.Annotations.CanBeNull]
		string StackTrace
		{
			// Exposed again because this interface is dual and lists the _Exception members
			// itself, so late-bound script clients can reach the stack trace through IDispatch.
			[System.ComponentModel.Description("Gets a string representation of the immediate frames on the call stack.")]
			get;
		}

		/// <summary>
		/// Returns the Exception that is the root cause of one or more subsequent exceptions.
		/// </summary>
		[System.Diagnostics.Contracts.Pure]
		[JetBrains.Annotations.CanBeNull]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
		[System.ComponentModel.Description("Returns the Exception that is the root cause of one or more subsequent exceptions.")]
		System.Exception GetBaseException();

		/// <summary>
		/// Sets the SerializationInfo with information about the exception.
		/// </summary>
		/// <seealso cref="System.Exception.GetObjectData"/>
		[System.Security.SecurityCritical]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId = "CheckSpelling_SerializationInfo")]
		[BriviNex.BaseLib.Annotations.VBScriptCompatible(false)]
		[System.ComponentModel.Description("Sets the SerializationInfo with information about the exception.")]
		void GetObjectData([JetBrains.Annotations.NotNull] System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context);

		#endregion

		#region Public properties

		/// <summary>
		/// The code of the error, if available.
		/// </summary>
		/// <seealso cref="System.Runtime.InteropServices.ExternalException.ErrorCode"/>
		[System.Diagnostics.Contracts.Pure]
		int ErrorCode
		{
			// ErrorCode is read-only on exceptions, unlike on results and event args. It may be
			// zero when the error carries no code.
			[System.ComponentModel.Description("The code of the error, if available.")]
			get;
		}

		#endregion

		/// <summary>
		/// Gets a message that describes the current exception.
		/// </summary>
		[System.Diagnostics.Contracts.Pure]
		[JetBrains.Annotations.CanBeNull]
		string Message
		{
			// Message is read-only, as on System.Exception.
			[System.ComponentModel.Description("Gets a message that describes the current exception.")]
			get;
		}

		/// <summary>
		/// Gets or sets a link to the help file associated with this exception.
		/// </summary>
		[System.Diagnostics.Contracts.Pure]
		[JetBrains.Annotations.CanBeNull]
		string HelpLink
		{
			// HelpLink is writable for parity with System.Exception, so that clients can attach
			// help information before rethrowing.
			[System.ComponentModel.Description("Gets or sets a link to the help file associated with this exception.")]
			get;
			// The setter may store null.
			set;
		}

		/// <summary>
		/// Gets or sets the name of the application or the object that causes the error.
		/// </summary>
		[System.Diagnostics.Contracts.Pure]
		[JetBrains.Annotations.CanBeNull]
		string Source
		{
			// Source is writable, matching System.Exception.Source.
			[System.ComponentModel.Description("Gets or sets the name of the application or the object that causes the error.")]
			get;
			// A null value is allowed.
			set;
		}

		/// <summary>
		/// Gets the Exception instance that caused the current exception.
		/// </summary>
		[System.Diagnostics.Contracts.Pure]
		[JetBrains.Annotations.CanBeNull]
		System.Exception InnerException
		{
			// InnerException is null when this exception is the root cause. In that case
			// GetBaseException returns this exception itself.
			[System.ComponentModel.Description("Gets the Exception instance that caused the current exception.")]
			get;
		}

		/// <summary>
		/// Gets the method that throws the current exception.
		/// </summary>
		[System.Diagnostics.Contracts.Pure]
		[JetBrains.Annotations.CanBeNull]
		System.Reflection.MethodBase TargetSite
		{
			// TargetSite is null when the exception has not been thrown, or when the throwing
			// method cannot be determined.
			[System.ComponentModel.Description("Gets the method that throws the current exception.")]
			get;
		}

		#region Notification properties

		/// <summary>
		/// The display string for the current object.
		/// </summary>
		[System.Diagnostics.Contracts.Pure]
		[JetBrains.Annotations.CanBeNull]
		[System.Runtime.InteropServices.DispId(0)]
		string DisplayString
		{
			// DispId(0) makes DisplayString the default member, so scripts that print the
			// exception object show this string.
			[System.ComponentModel.Description("The display string for the current object.")]
			get;
		}

		#endregion
	}
}
