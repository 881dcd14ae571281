using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Security;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;

namespace BriviNex.EasyOpc.UA.Parsing
{

/// <summary>
/// The exception that is thrown when the string format of the OPC-UA index range list is incorrect.
/// </summary>
[SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
[SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
[SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
[CLSCompliant(false)]
[Guid("D801DA24-F1EC-467C-A285-BB550B14595A")]
[ComVisible(true)]
[ContractClass(typeof(_UAIndexRangeListFormatExceptionContract))]
[InterfaceKind(ComInterfaceKind.AutoDual)]
[MembersFrom(typeof(_Exception))]
[Description("The exception that is thrown when the string format of the OPC-UA index range list is incorrect.")]
public interface _UAIndexRangeListFormatException
{
	/// <summary>
	/// Gets the Type of the current instance.
	/// </summary>
	[SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
	[SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
	[CanBeNull]
	[Description("Gets the Type of the current instance.")]
	new Type GetType();

	/// <summary>
	/// The display string for the current object.
	/// </summary>
	[DispId(0)]
	[CanBeNull]
	string DisplayString
	{
		// DispId(0) makes this the default member for COM and late-bound callers. It may be null.
		[Description("The display string for the current object.")]
		get;
	}

	/// <summary>
	/// Gets a message that describes the current exception.
	/// </summary>
	[CanBeNull]
	string Message
	{
		// This may be null. Unlike the browse path exception, this interface exposes no structured
		// error cause, so the message text is the only description of the error.
		[Description("Gets a message that describes the current exception.")]
		get;
	}

	/// <summary>
	/// Gets a string representation of the immediate frames on the call stack.
	/// </summary>
	[CanBeNull]
	string StackTrace
	{
		// This may be null when the exception was created but never thrown.
		[Description("Gets a string representation of the immediate frames on the call stack.")]
		get;
	}

	/// <summary>
	/// Gets or sets a link to the help file associated with this exception.
	/// </summary>
	[CanBeNull]
	string HelpLink
	{
		// HelpLink and Source are writable because the interface mirrors the members of
		// _Exception. Both may be null.
		[Description("Gets or sets a link to the help file associated with this exception.")]
		get;
		// The setter lets COM callers attach their own help link.
		set;
	}

	/// <summary>
	/// Gets or sets the name of the application or the object that causes the error.
	/// </summary>
	[CanBeNull]
	string Source
	{
		// Source may be null, and COM callers can overwrite it.
		[Description("Gets or sets the name of the application or the object that causes the error.")]
		get;
		// Changing Source does not change the message.
		set;
	}

	/// <summary>
	/// Gets the Exception instance that caused the current exception.
	/// </summary>
	[CanBeNull]
	Exception InnerException
	{
		// This is null when nothing caused this exception.
		[Description("Gets the Exception instance that caused the current exception.")]
		get;
	}

	/// <summary>
	/// Gets the method that throws the current exception.
	/// </summary>
	[CanBeNull]
	MethodBase TargetSite
	{
		// This may be null when the exception was never thrown from a method.
		[Description("Gets the method that throws the current exception.")]
		get;
	}

	/// <summary>
	/// Returns the Exception that is the root cause of one or more subsequent exceptions.
	/// </summary>
	[SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
	[CanBeNull]
	[Description("Returns the Exception that is the root cause of one or more subsequent exceptions.")]
	Exception GetBaseException();
	
	/// <summary>
	/// Sets the SerializationInfo with information about the exception.
	/// </summary>
	/// <param name="info">The serialization information.</param>
	/// <param name="context">The streaming context.</param>
	[SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId = "CheckSpelling_SerializationInfo")]
	[SecurityCritical]
	[VBScriptCompatible(false)]
	[Description("Sets the SerializationInfo with information about the exception.")]
	void GetObjectData([NotNull] SerializationInfo info, StreamingContext context);
}

} // namespace BriviNex.EasyOpc.UA.Parsing
