namespace BriviNex.BaseLib.Parsing
{
	/// <summary>
	/// Useful for scanning, which is a process of producing a sequence of tokens.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public interface IScanner<out TToken>
	{
		/// <summary>
		/// Moving to the next token.
		/// </summary>
		void Advance();

		/// <summary>
		/// Gets whether the scanning has reached at the end.
		/// </summary>
		bool AtEnd { get; }

		/// <summary>
		/// The token that is currently scanned.
		/// </summary>
		[JetBrains.Annotations.CanBeNull]
		TToken Current { get; }
	}
}
