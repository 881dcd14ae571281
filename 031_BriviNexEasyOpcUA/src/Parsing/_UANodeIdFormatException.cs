using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Security;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;

namespace BriviNex.EasyOpc.UA.Parsing
{
	#region Interface _UANodeIdFormatException

	/// <summary>
	/// Dual (scripting+automation) interface (VB&gt;VBA mode) for the <see cref="UANodeIdFormatException"/> class.
	/// </summary>
	[ComVisible(true)]
	[Guid("44629368-6947-4DF4-A2AC-B6B4D1D69117")]
	[MembersFrom(typeof(_Exception))]
	[CLSCompliant(false)]
	[Description("The exception that is thrown when the string format of the OPC-UA node ID is incorrect.")]
    [SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
    [SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
	[InterfaceKind(ComInterfaceKind.Class)]
	public interface _UANodeIdFormatException
	{
        #region Methods, inherited from System.ApplicationException

        /// <summary>
		/// Returns a string that represents the current <see cref="Object"/>.
		/// </summary>
		/// <returns>
		/// A string that represents the current <see cref="Object"/>.
		/// </returns>
		/// <seealso cref="M:Object.ToString()"/>
		[CanBeNull]
		[Description("Returns a string that represents the current object.")]
		string ToString();

		/// <summary>
		/// Determines whether the specified <see cref="Object"/> is equal to the current <see cref="Object"/>.
		/// </summary>
		/// <param name="obj">The <see cref="Object"/> to compare with the current <see cref="Object"/>.</param>
		/// <returns>
		/// <b>true</b> if the specified <see cref="Object"/> is equal to the current <see cref="Object"/>;
		/// otherwise, <b>false</b>.
		/// </returns>
		/// <seealso cref="M:Object.Equals(Object)"/>
		[Description("Determines whether the specified object is equal to the current object.")]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "obj")]
		bool Equals([CanBeNull] object obj);

		/// <summary>
		/// Serves as a hash function for a particular type, suitable for use in hashing algorithms and data structures like a hash table.
		/// </summary>
		/// <returns>
		/// A hash code for the current <see cref="Object"/>.
		/// </returns>
		/// <seealso cref="M:Object.GetHashCode()"/>
		[Description("Returns a hash code for the current object.")]
		int GetHashCode();

		/// <summary>
		/// Gets the <see cref="T:Type"/> of the current instance.
		/// </summary>
		/// <returns>
		/// The exact runtime type of the current instance.
		/// </returns>
		/// <seealso cref="M:Object.GetType()"/>
		[CanBeNull]
		[Description("Gets the Type of the current instance.")]
		[SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
		[SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
		new Type GetType();

		/// <summary>
		/// Gets the display string for the current object.
		/// </summary>
		/// <value>
		/// String containing a human-readable display string describing the current object,
		/// useful for diagnostic purposes.
		/// </value>
		[DispId(0)]
		[CanBeNull]
		new string DisplayString { [Description("The display string for the current object.")] get; }

		/// <summary>
		/// Gets a message that describes the current exception.
		/// </summary>
		/// <value>
		/// The error message that explains the reason for the exception.
		/// </value>
		/// <seealso cref="P:Exception.Message"/>
		[CanBeNull]
		new string Message { [Description("Gets a message that describes the current exception.")] get; }

		/// <summary>
		/// Gets a string representation of the immediate frames on the call stack.
		/// </summary>
		/// <value>
		/// A string that describes the immediate frames of the call stack.
		/// </value>
		/// <seealso cref="P:Exception.StackTrace"/>
		[CanBeNull]
		new string StackTrace { [Description("Gets a string representation of the immediate frames on the call stack.")] get; }

		/// <summary>
		/// Gets or sets a link to the help file associated with this exception.
		/// </summary>
		/// <value>
		/// The Uniform Resource Name (URN) or Uniform Resource Locator (URL) to the help file.
		/// </value>
		/// <seealso cref="P:Exception.HelpLink"/>
		[CanBeNull]
		new string HelpLink { [Description("Gets or sets a link to the help file associated with this exception.")] get; set; }

		/// <summary>
		/// Gets or sets the name of the application or the object that causes the error.
		/// </summary>
		/// <value>
		/// The name of the application or the object that causes the error.
		/// </value>
		/// <seealso cref="P:Exception.Source"/>
		[CanBeNull]
		new string Source { [Description("Gets or sets the name of the application or the object that causes the error.")] get; set; }

		/// <summary>
		/// Gets the <see cref="Exception"/> instance that caused the current exception.
		/// </summary>
		/// <value>
		/// An instance of <see cref="Exception"/> that describes the error that caused the current exception.
		/// </value>
		/// <seealso cref="P:Exception.InnerException"/>
		[CanBeNull]
		new Exception InnerException { [Description("Gets the Exception instance that caused the current exception.")] get; }

		/// <summary>
		/// Gets the method that throws the current exception.
		/// </summary>
		/// <value>The method that throws the current exception.</value>
		/// <seealso cref="P:Exception.TargetSite"/>
		[CanBeNull]
		new MethodBase TargetSite { [Description("Gets the method that throws the current exception.")] get; }

		/// <summary>
		/// Returns the <see cref="Exception"/> that is the root cause of one or more subsequent exceptions.
		/// </summary>
		/// <returns>The first exception thrown in a chain of exceptions.</returns>
		/// <seealso cref="M:Exception.GetBaseException()"/>
		[CanBeNull]
		[SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
		[Description("Returns the Exception that is the root cause of one or more subsequent exceptions.")]
		new Exception GetBaseException();

		/// <summary>
		/// When overridden in a derived class, sets the <see cref="T:SerializationInfo"/> with information about the
		/// exception.
		/// </summary>
		/// <param name="info">
		/// The <see cref="SerializationInfo"/> that holds the serialized object data about the exception being thrown.
		/// </param>
		/// <param name="context">
		/// The <see cref="StreamingContext"/> that contains contextual information about the source or destination.
		/// </param>
		[Description("Sets the SerializationInfo with information about the exception.")]
		[SecurityCritical]
		[VBScriptCompatible(false)]
		[SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId = "CheckSpelling_SerializationInfo")]
		void GetObjectData([NotNull] SerializationInfo info, StreamingContext context);

        #endregion
	}

	#endregion
}
