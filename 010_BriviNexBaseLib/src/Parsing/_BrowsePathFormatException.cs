using System;
using System.Diagnostics.CodeAnalysis;

namespace BriviNex.BaseLib.Parsing
{
	/// <summary>
	/// Indicates an error in the string form of the browse path.
	/// </summary>
	[System.CLSCompliant(false)]
	[System.Runtime.InteropServices.ComVisible(true)]
	[System.Diagnostics.Contracts.ContractClass(typeof(BrowsePathFormatExceptionContract))]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
	[System.ComponentModel.Description("Indicates an error in the string form of the browse path.")]
	[System.Runtime.InteropServices.Guid("2695161C-8F68-4378-AD8A-E73D7828708C")]
	[BriviNex.BaseLib.Annotations.InterfaceKind(BriviNex.BaseLib.Annotations.ComInterfaceKind.SupportsEvents)]
	[BriviNex.BaseLib.Annotations.MembersFrom(typeof(System.Runtime.InteropServices._Exception))]
	public interface _BrowsePathFormatException
	{
		/// <summary>
		/// The error cause.
		/// </summary>
		[JetBrains.Annotations.NotNull]
		StringParsingError FormatError
		{
			// FormatError is NotNull, so every instance carries a parsing error describing the
			// cause.
			[System.ComponentModel.Description("The error cause.")]
			get;
		}

		/// <summary>
		/// Gets the Type of the current instance. (For details, see <see cref="object.GetType"/> method.)
		/// </summary>
		[System.Diagnostics.Contracts.Pure]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
		[JetBrains.Annotations.CanBeNull]
		[System.ComponentModel.Description("Gets the Type of the current instance.")]
		System.Type GetType();

		/// <summary>
		/// Gets a message that describes the current exception. (For details, see <see cref="System.Exception"/> class.)
		/// </summary>
		[System.Diagnostics.Contracts.Pure]
		[JetBrains.Annotations.CanBeNull]
		string Message
		{
			// Message is read-only, matching System.Exception.Message. The interface lists the
			// _Exception members itself so that IDispatch clients can reach them.
			[System.ComponentModel.Description("Gets a message that describes the current exception.")]
			get;
		}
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
			// May be null before the exception has been thrown.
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
		/// Gets or sets a link to the help file associated with this exception.
		/// </summary>
		[System.Diagnostics.Contracts.Pure]
		[JetBrains.Annotations.CanBeNull]
		string HelpLink
		{
			// HelpLink is writable for parity with System.Exception.
			[System.ComponentModel.Description("Gets or sets a link to the help file associated with this exception.")]
			get;
			// Null is accepted.
			set;
		}

		/// <summary>
		/// Sets the SerializationInfo with information about the exception.
		/// </summary>
		/// <seealso cref="System.Exception.GetObjectData"/>
		[System.Security.SecurityCritical]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId = "CheckSpelling_SerializationInfo")]
		[BriviNex.BaseLib.Annotations.VBScriptCompatible(false)]
		[System.ComponentModel.Description("Sets the SerializationInfo with information about the exception.")]
		void GetObjectData([JetBrains.Annotations.NotNull] System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context);

		/// <summary>
		/// Gets or sets the name of the application or the object that causes the error.
		/// </summary>
		[System.Diagnostics.Contracts.Pure]
		[JetBrains.Annotations.CanBeNull]
		string Source
		{
			// Writable, matching System.Exception.Source.
			[System.ComponentModel.Description("Gets or sets the name of the application or the object that causes the error.")]
			get;
			// Null is accepted.
			set;
		}

		/// <summary>
		/// Gets the Exception instance that caused the current exception.
		/// </summary>
		[System.Diagnostics.Contracts.Pure]
		[JetBrains.Annotations.CanBeNull]
		Exception InnerException
		{
			// Null when this is the root exception. GetBaseException then returns this instance.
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
			// Null when the throwing method is unavailable.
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
			// DispId(0) makes DisplayString the default member for COM clients and scripts.
			[System.ComponentModel.Description("The display string for the current object.")]
			get;
		}

		#endregion
	}
}
