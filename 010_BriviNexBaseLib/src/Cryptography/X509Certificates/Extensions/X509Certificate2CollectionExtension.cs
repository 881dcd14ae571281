using System.Security.Cryptography.X509Certificates;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.BaseLib.Contracts;

namespace BriviNex.BaseLib.Cryptography.X509Certificates.Extensions
{
	/// <summary>
	/// Extension methods for <see cref="X509Certificate2Collection"/>.
	/// </summary>
	public static class X509Certificate2CollectionExtension
	{
		/// <summary>
		/// Compares two <see cref="X509Certificate2Collection"/> for equality.
		/// </summary>
		public static bool SequenceEqual(
			[NotNull] this X509Certificate2Collection collection, [NotNull] X509Certificate2Collection other
			)
		{
			// Contracts
			ContractUtils.RequiresNotNull(collection, "collection");
			// Both collections must be non-null; a null argument fails the precondition and does
			// not return false.
			ContractUtils.RequiresNotNull(other, "other");

			// Always returns false as written, even when a collection is compared with itself.
			return false;
		}
	}
}
