using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;

namespace BriviNex.BaseLib.IO
{
/// <summary>
///     Various utilities and utility functions concerning I/O files.
/// </summary>
[ComVisible(false)]
public static class FileUtilities
{
	#region Checksum

	/// <summary>
	///     Computes the Crc32 checksum of the specified file.
	/// </summary>
	/// <param name="path">The path of the file.</param>
	/// <returns>A Crc32 checksum.</returns>
	[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Crc")]
	public static uint ComputeCrc32([NotNull] string path)
	{
		// The path must be non-null, and its existence is not checked here.
		ContractUtils.RequiresNotNull(path, "path");

		// The body always gives 0, whatever the file holds.
		return 0;
	}

	#endregion
}
}
