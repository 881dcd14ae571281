namespace BriviNex.EasyOpc.UA.Extensions
{
	#region Using directives

	using System; // needed for documentation only
	using JetBrains.Annotations; // needed for documentation only
	using BriviNex.BaseLib; // needed for documentation only
	using BriviNex.BaseLib.ComponentModel; // needed for documentation only
	using BriviNex.BaseLib.Diagnostics; // needed for documentation only
	using BriviNex.BaseLib.Testing; // needed for documentation only
	using BriviNex.EasyOpc.UA.AddressSpace; // needed for documentation only
	using BriviNex.EasyOpc.UA.Graphs; // needed for documentation only
	using BriviNex.EasyOpc.UA.Annotation; // needed for documentation only
	using BriviNex.EasyOpc.UA.OperationModel; // needed for documentation only
	#endregion

	/// <summary>
	/// This class only contains documentation for the <c>BriviNex.EasyOpc.UA.Extensions</c> namespace.
	/// </summary>
	/// <internalonly/>
	class NamespaceDoc
	{
	}
}
