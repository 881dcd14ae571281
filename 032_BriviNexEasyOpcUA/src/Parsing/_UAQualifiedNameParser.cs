using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Annotations;
using BriviNex.EasyOpc.UA.AddressSpace;

namespace BriviNex.EasyOpc.UA.Parsing
{

/// <summary>
/// A parser for OPC-UA qualified names.
/// </summary>
[SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
[SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
[CLSCompliant(false)]
[Guid("17B3E4AF-76E9-440D-8B76-117E574F0574")]
[ComVisible(true)]
[ContractClass(typeof(_UAQualifiedNameParserContract))]
[InterfaceKind(ComInterfaceKind.AutoDual)]
[Description("A parser for OPC-UA qualified names.")]
public interface _UAQualifiedNameParser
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
	/// The default namespace to be used if no namespace is specified in the input string.
	/// </summary>
	[CanBeNull]
	[SuppressMessage("Microsoft.Design", "CA1056:UriPropertiesShouldNotBeStrings")]
	string DefaultNamespaceUriString
	{
		// This is used only when the input names no namespace. Input without a namespace URI can
		// fail with the NoNamespaceUri error code.
		[Description("The default namespace to be used if no namespace is specified in the input string.")]
		get;
		// Set this before calling Parse or TryParse. It is read per call.
		set;
	}

	/// <summary>
	/// Parses a string containing a qualified name, and returns a corresponding qualified name object.
	/// </summary>
	/// <param name="expandedText">The string containing an OPC-UA qualified name.</param>
	/// <returns>An object representing the input qualified name.</returns>
	[NotNull]
	[Description("Parses a string containing a qualified name, and returns a corresponding qualified name object.")]
	UAQualifiedName Parse([CanBeNull] string expandedText);

	/// <summary>
	/// Converts the string representation of a qualified name to equivalent qualified name object. A return value indicates whether the conversion succeeded.
	/// </summary>
	/// <param name="s">A string containing the text representation of an OPC-UA qualified name.</param>
	/// <param name="qualifiedName">An OPC-UA qualified name that is equivalent to the qualified name contained in <paramref name="s" />, if the conversion succeeded, or null if the conversion failed. The conversion fails if the value is null reference or is not in a correct format. This parameter is passed uninitialized.</param>
	/// <returns>
	/// A StringParsingError object describing the error, or null on success.
	/// </returns>
	[CanBeNull]
	[SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters")]
	[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "s")]
	[SuppressMessage("Microsoft.Design", "CA1007:UseGenericsWhereAppropriate")]
	[Description("Converts the string representation of a qualified name to equivalent qualified name object. A return value indicates whether the conversion succeeded.")]
	_StringParsingError TryParse([CanBeNull] string s, [CanBeNull] out object qualifiedName);
}

} // namespace BriviNex.EasyOpc.UA.Parsing
