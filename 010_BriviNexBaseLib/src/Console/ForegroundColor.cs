using System;
using System.Runtime.InteropServices;

namespace BriviNex.BaseLib.Console
{
	/// <summary>
	/// Temporarily changes the console foreground color and reverts it back when the object
	/// is disposed.
	/// </summary>
	/// <example>
	/// <para>A canonical example of how to create a temporary change to the foreground color (the text color).
	/// </para>
	/// <code language="cs">
	/// <![CDATA[
	///	using (new ForegroundColor(System.ConsoleColor.Green))
	///	{
	///		// console output with green foreground
	///		System.Console.WriteLine("Hello, world!");
	///	}
	/// ]]>
	/// </code>
	/// </example>
	///
	[ComVisible(false)]
	[CLSCompliant(true)]
	public sealed class ForegroundColor : IDisposable
	{
		/// <summary>
		/// The original foreground color, saved for later restoration.
		/// </summary>
		///
		private readonly ConsoleColor _saveColor;

		/// <summary>
		/// Initializes the object, saves the original foreground color, and sets the new console foreground
		/// color.
		/// </summary>
		/// <param name="color">
		/// Foreground color to set to.
		/// </param>
		///
		public ForegroundColor(ConsoleColor color)
		{
			// The current color is read before it is changed, so that Dispose can put back
			// whatever was active when this scope began.
			_saveColor = System.Console.ForegroundColor;
			System.Console.ForegroundColor = color;
		}

		/// <summary>
		/// Restores the original console foreground color.
		/// </summary>
		///
		public void Dispose()
		{
			// This restores the color saved at construction, not a default color, so nested scopes
			// unwind correctly when they are disposed in reverse order.
			System.Console.ForegroundColor = _saveColor;
		}
	}
}
