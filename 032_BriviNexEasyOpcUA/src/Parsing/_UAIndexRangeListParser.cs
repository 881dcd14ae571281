using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Annotations;

namespace BriviNex.EasyOpc.UA.Parsing
{

/// <summary>
/// A parser for OPC-UA index range lists.
/// </summary>
[SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
[SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
[CLSCompliant(false)]
[Guid("2D049F8D-01D9-4D55-8311-1F9E4F5389CA")]
[ComVisible(true)]
[ContractClass(typeof(_UAIndexRangeListParserContract))]
[InterfaceKind(ComInterfaceKind.AutoDual)]
[Description("A parser for OPC-UA index range lists.")]
public interface _UAIndexRangeListParser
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
		// The parser has no settable options, so the same input string always goes through the
		// same rules.
		[Description("The display string for the current object.")]
		get;
	}

	/// <summary>
	///Parses a string containing a index range list, and returns a corresponding index range list object.
	/// </summary>
	/// <param name="formattedText">The input string containing the text representation of an OPC-UA index range list.</param>
	/// <returns>An object representing the parsed index range list.</returns>
	[NotNull]
	[SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
	[Description("Parses a string containing a index range list, and returns a corresponding index range list object.")]
	UAIndexRangeList Parse([CanBeNull] string formattedText);

	/// <summary>
	/// Converts the string representation of a index range list to equivalent index range list object. A return value indicates whether the conversion succeeded.
	/// </summary>
	/// <param name="s">A string containing the text representation of a index range list.</param>
	/// <param name="indexRangeList">An OPC-UA index range list that is equivalent to the index range list contained in <paramref name="s" />, if the conversion succeeded, or null if the conversion failed. The conversion fails if the value is null reference or is not in a correct format. This parameter is passed uninitialized.</param>
	/// <returns>
	/// A StringParsingError object describing the error, or null on success.
	/// </returns>
	[CanBeNull]
	[SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters")]
	[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "s")]
	[SuppressMessage("Microsoft.Design", "CA1007:UseGenericsWhereAppropriate")]
	[Description("Converts the string representation of a index range list to equivalent index range list object. A return value indicates whether the conversion succeeded.")]
	_StringParsingError TryParse([CanBeNull] string s, [CanBeNull] out object indexRangeList);
}

} // namespace BriviNex.EasyOpc.UA.Parsing
