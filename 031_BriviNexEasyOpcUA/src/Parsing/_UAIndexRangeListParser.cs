using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Annotations;
using BriviNex.EasyOpc.UA.AddressSpace;

namespace BriviNex.EasyOpc.UA.Parsing
{
	#region Interface _UAIndexRangeListParser

	/// <summary>
	/// Dual (scripting+automation) interface for the <see cref="UAIndexRangeListParser"/> class.
	/// </summary>
	/// <seealso cref="UAIndexRangeListParser"/>
	/// <seealso cref="UAIndexRangeListParser.DefaultInstance()"/>
	[ComVisible(true)]
	[Guid("2D049F8D-01D9-4D55-8311-1F9E4F5389CA")]
	[InterfaceKind(ComInterfaceKind.Class)]
	[CLSCompliant(false)]
	[Description("A parser for OPC-UA index range lists.")]
    [SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
	public interface _UAIndexRangeListParser
	{
		#region Methods, inherited from System.Object

		/// <summary>
		/// Determines whether the specified <see cref="Object"/> is equal to the current <see cref="Object"/>.
		/// </summary>
		/// <param name="obj">The object to compare with the current object.</param>
		/// <returns>
		/// <b>true</b> if the specified <see cref="Object"/> is equal to the current object; otherwise, <b>false</b>.
		/// </returns>
		/// <seealso cref="M:Object.Equals(Object)"/>
		[Description("Determines whether the specified object is equal to the current object.")]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "obj")]
		bool Equals([CanBeNull] object obj);

		/// <summary>
		/// Serves as a hash function for a particular type, suitable for use in hashing
		/// algorithms and data structures like a hash table.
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
		/// String containing a human-readable display string describing the current object, useful for diagnostic
		/// purposes.
		/// </value>
		[DispId(0)]
		[CanBeNull]
		string DisplayString { [Description("The display string for the current object.")] get; }

		/// <summary>
		/// Parses a string containing a index range list, and returns a corresponding index range list object.
		/// </summary>
		/// <param name="formattedText">String representation of the index range list.</param>
		/// <returns>Index range list object.</returns>
		/// <exception cref="UAIndexRangeListFormatException">
		/// The string does not have a correct format of a index range list.
		/// </exception>
		/// <seealso cref="M:UAIndexRangeListParser.Parse(String)"/>
		[Description("Parses a string containing a index range list, and returns a corresponding index range list object.")]
		[NotNull]
		[SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
		UAIndexRangeList Parse([CanBeNull] string formattedText);

		/// <summary>
		/// Converts the string representation of a index range list to equivalent index range list object.
		/// A return value indicates whether the conversion succeeded.
		/// </summary>
		/// <param name="s">A string containing a index range list to convert.</param>
		/// <param name="indexRangeList">
		/// [out] Parameter that receives the index range list, if the string represents one in a valid format; null otherwise.
		/// </param>
		/// <returns>StringParsingError object if an error occurred (not throwing any exception inside this method); null otherwise.</returns>
		/// <seealso cref="M:UAIndexRangeListParser.TryParse(String,out UAIndexRangeList)"/>
		[Description("Converts the string representation of a index range list to equivalent index range list object. A return value indicates whether the conversion succeeded.")]
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "s")]
		[CanBeNull]
		[SuppressMessage("Microsoft.Design", "CA1007:UseGenericsWhereAppropriate")]
		[SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters")]
		_StringParsingError TryParse([CanBeNull] string s, [CanBeNull] out object indexRangeList);

        #endregion
	}

	#endregion
}
