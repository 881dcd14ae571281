/*
 * Holds the public key token string that AssemblyNames appends to every assembly name it builds.
 */
namespace BriviNex.BaseLib
{
	using System.Diagnostics.CodeAnalysis;

	#pragma warning disable 1591
	[SuppressMessage("BriviNex.Documentation", "CX5302:NamespaceDocClassForNonPublic")]
	static class PublicKeyTokens
	{
		public const string BriviNex2004 = "6faddca41dacb409";
	}
	#pragma warning restore 1591
}
