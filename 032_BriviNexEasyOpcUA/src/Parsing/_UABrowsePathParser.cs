using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.UA.AddressSpace;

namespace BriviNex.EasyOpc.UA.Parsing
{

/// <summary>
/// A parser for OPC-UA browse paths (the result is always an absolute path).
/// </summary>
[SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
[SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
[CLSCompliant(false)]
[Guid("7535B40D-25FC-4689-93FC-DA9D3C0654FB")]
[ComVisible(true)]
[ContractClass(typeof(_UABrowsePathParserContract))]
[InterfaceKind(ComInterfaceKind.AutoDual)]
[Description("A parser for OPC-UA browse paths (the result is always an absolute path).")]
public interface _UABrowsePathParser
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
	/// The base path for relative input paths. A null browse path if none given.
	/// </summary>
	[NotNull]
	[InvalidValue(null, typeof(ArgumentNullException))]
	UABrowsePath BasePath
	{
		// The getter never returns null. When no base was given, it returns a null browse path
		// object rather than a null reference, so relative input always has something to be
		// resolved against.
		[Description("The base path for relative input paths. A null browse path if none given.")]
		get;
		// Assigning null is rejected with ArgumentNullException. To clear the base, assign a null
		// browse path object instead.
		set;
	}

	/// <summary>
	/// The namespace URI to be used with all elements that do not explicitly specify a namespace.
	/// </summary>
	[CanBeNull]
	[SuppressMessage("Microsoft.Design", "CA1056:UriPropertiesShouldNotBeStrings")]
	string DefaultNamespaceUriString
	{
		// When null, elements that do not name a namespace are parsed without a default one.
		[Description("The namespace URI to be used with all elements that do not explicitly specify a namespace.")]
		get;
		// The default applies only to elements that do not explicitly specify a namespace.
		// Elements with their own namespace keep it.
		set;
	}

	/// <summary>
	/// The parsing flags to be used.
	/// </summary>
	[SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Flags")]
	UABrowsePathParsingFlags ParsingFlags
	{
		// ParsingFlags is a value type, so it is never null. Changing it affects later Parse and
		// TryParse calls on this parser.
		[Description("The parsing flags to be used.")]
		get;
		// Set the flags before parsing. They are read per call rather than captured when the
		// parser is built.
		set;
	}

	/// <summary>
	/// Determines whether a given browse path string determines an absolute browse path.
	/// </summary>
	/// <param name="value">The input string.</param>
	/// <returns>True if the input defines an absolute browse path, false if it defines a relative browse path.</returns>
	[Description("Determines whether a given browse path string determines an absolute browse path.")]
	bool IsAbsolute([CanBeNull] string value);

	/// <summary>
	/// Parses a string containing an absolute browse path, and returns a corresponding browse path object.
	/// </summary>
	/// <param name="value">The input string containing an OPC-UA browse path.</param>
	/// <returns>An object representing the input browse path.</returns>
	[NotNull]
	[Description("Parses a string containing an absolute browse path, and returns a corresponding browse path object.")]
	UABrowsePath Parse([CanBeNull] string value);

	/// <summary>
	/// Parses a string containing a relative browse path, and returns a corresponding browse path element collection.
	/// </summary>
	/// <param name="value">The input string containing an OPC-UA relative browse path.</param>
	/// <returns>An object representing the input browse path.</returns>
	[NotNull]
	[Description("Parses a string containing a relative browse path, and returns a corresponding browse path element collection.")]
	UABrowsePathElementCollection ParseRelative([CanBeNull] string value);

	/// <summary>
	/// Attempts to parse a string containing an absolute browse path.
	/// </summary>
	/// <param name="value">The input string containing an OPC-UA browse path.</param>
	/// <param name="browsePath">An object representing the input browse path. (Out parameter.)</param>
	/// <returns>
	/// A StringParsingError object describing the error, or null on success.
	/// </returns>
	[CanBeNull]
	[SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "1#")]
	[SuppressMessage("Microsoft.Design", "CA1007:UseGenericsWhereAppropriate")]
	[Description("Attempts to parse a string containing an absolute browse path.")]
	StringParsingError TryParse([CanBeNull] string value, [NotNull] out object browsePath);

	/// <summary>
	/// Attempts to parse a string containing a relative browse path.
	/// </summary>
	/// <param name="value">The input string containing an OPC-UA browse path.</param>
	/// <param name="browsePathElementCollection">A collection of browse path elements representing the input browse path.</param>
	/// <returns>
	/// A StringParsingError object describing the error, or null on success.
	/// </returns>
	[CanBeNull]
	[Description("Attempts to parse a string containing a relative browse path.")]
	StringParsingError TryParseRelative([CanBeNull] string value, [NotNull] object browsePathElementCollection);
}

} // namespace BriviNex.EasyOpc.UA.Parsing
