using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;

namespace BriviNex.EasyOpc.UA.Parsing
{

/// <summary>
/// Enumeration of possible format error codes in an OPC-UA qualified name string.
/// </summary>
[Guid("3D73F01E-4348-462F-8CA9-5EEB29CF385D")]
[ComVisible(true)]
[Designable]
[Description("Enumeration of possible format error codes in an OPC-UA qualified name string.")]
[CLSCompliant(true)]
public enum UAQualifiedNameFormatErrorCode
{
	/// <summary>
	/// No format error in an OPC-UA qualified name.
	/// </summary>
	[Description("No format error in an OPC-UA qualified name.")]
	None,

	/// <summary>
	/// An unknown exception occurred during parsing of the OPC-UA qualified name string.
	/// </summary>
	[Description("An unknown exception occurred during parsing of the OPC-UA qualified name string.")]
	UnknownParseException,

	/// <summary>
	/// The OPC-UA qualified name has an identifier that is not of string type.
	/// </summary>
	[Description("The OPC-UA qualified name has an identifier that is not of string type.")]
	NotAStringId,

	/// <summary>
	/// The OPC-UA qualified name does not contain the namespace URI.
	/// </summary>
	[Description("The OPC-UA qualified name does not contain the namespace URI.")]
	NoNamespaceUri
}

} // namespace BriviNex.EasyOpc.UA.Parsing
