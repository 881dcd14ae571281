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
/// A parser for OPC-UA node IDs.
/// </summary>
[SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
[SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
[CLSCompliant(false)]
[Guid("4A66442A-68A8-4FCD-BB63-F4DA1BC8CE2A")]
[ComVisible(true)]
[ContractClass(typeof(_UANodeIdParserContract))]
[InterfaceKind(ComInterfaceKind.AutoDual)]
[Description("A parser for OPC-UA node IDs.")]
public interface _UANodeIdParser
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
		// This is used only when the input string names no namespace. When it is null, such input
		// is parsed without a default.
		[Description("The default namespace to be used if no namespace is specified in the input string.")]
		get;
		// Set this before calling Parse or TryParse. It is read per call.
		set;
	}

	/// <summary>
	/// Parses a string containing an OPC-UA node Id (its expanded text), and returns a corresponding node Id object.
	/// </summary>
	/// <param name="s">The string containing an OPC-UA node Id.</param>
	/// <returns>An object representing the input node Id.</returns>
	[NotNull]
	[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "s")]
	[Description("Parses a string containing an OPC-UA node Id (its expanded text), and returns a corresponding node Id object.")]
	UANodeId Parse([CanBeNull] string s);

	/// <summary>
	/// Converts the string representation of an OPC-UA node Id to equivalent node Id object. A return value indicates whether the conversion succeeded.
	/// </summary>
	/// <param name="s">A string containing the text representation of an OPC-UA node Id.</param>
	/// <param name="nodeId">An OPC-UA node Id that is equivalent to the node Id contained in <paramref name="s" />, if the conversion succeeded, or null if the conversion failed. The conversion fails if the value is null reference or is not in a correct format. This parameter is passed uninitialized.</param>
	/// <returns>
	/// A StringParsingError object describing the error, or null on success.
	/// </returns>
	[CanBeNull]
	[SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters")]
	[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "s")]
	[SuppressMessage("Microsoft.Design", "CA1007:UseGenericsWhereAppropriate")]
	[Description("Converts the string representation of an OPC-UA node Id to equivalent node Id object. A return value indicates whether the conversion succeeded.")]
	StringParsingError TryParse([CanBeNull] string s, [CanBeNull] out object nodeId);
}

} // namespace BriviNex.EasyOpc.UA.Parsing
