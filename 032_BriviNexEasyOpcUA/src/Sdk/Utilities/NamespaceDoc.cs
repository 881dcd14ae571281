using System.Runtime.CompilerServices;

namespace BriviNex.EasyOpc.UA.Sdk.Utilities
{
	/// <summary>Provides various <i>Easy OPC-UA</i> Toolkit utilities related to the
	/// Unified Architecture SDK (<i>UA SDK</i>).</summary>
	/// <remarks><para>SDK-specific functionality is in namespaces
	/// <see cref="BriviNex.EasyOpc.UA.Sdk"/>, <see cref="BriviNex.EasyOpc.UA.Sdk.Extensions"/>,
	/// <see cref="BriviNex.EasyOpc.UA.Sdk.Utilities"/>.</para></remarks>
	/// <platformNote>
	/// SDK: Requires <i>.NET Framework</i>.
	/// </platformNote>
	// This class just "grabs" the namespace documentation, it has no other purpose.
	[CompilerGenerated]
	class NamespaceDoc
	{
	}
}
