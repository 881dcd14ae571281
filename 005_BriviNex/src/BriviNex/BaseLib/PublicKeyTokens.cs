// ReSharper disable All

namespace BriviNex.BaseLib
{
	internal static class PublicKeyTokens
	{
		/// <summary>
		/// This token appears inside every full assembly name constant.
		/// </summary>
		public const string BriviNex2004 = "6faddca41dacb409";
	}
}
