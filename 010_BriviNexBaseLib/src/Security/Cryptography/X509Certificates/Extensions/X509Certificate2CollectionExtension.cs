#region Using directives

using System;
using System.Collections;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Cryptography.X509Certificates;

using JetBrains.Annotations;

using BriviNex.BaseLib.Diagnostics.Contracts;

#endregion

namespace BriviNex.BaseLib.Security.Cryptography.X509Certificates.Extensions
{
	/// <summary>
	/// Contains extension methods for the <see cref="X509Certificate2Collection"/> class.
	/// </summary>
	///
	[ComVisible(false)]
	public static class X509Certificate2CollectionExtension
	{
		/// <summary>
		/// Determines whether this collection is equivalent to a specified collection, in the same order.
		/// </summary>
		///
		public static bool SequenceEqual([NotNull] this X509Certificate2Collection collection,
			[NotNull] X509Certificate2Collection other)
		{
			// Both collections must be non-null; two empty collections compare equal.
			ContractUtils.RequiresNotNull(collection, nameof(collection));
			ContractUtils.RequiresNotNull(other, nameof(other));

			// X509Certificate2Collection is non-generic, so each element is cast to
			// X509Certificate2 before the LINQ comparison; the result depends on
			// element order, so the same certificates in a different order compare unequal.
			return collection.Cast<X509Certificate2>().SequenceEqual(
				other.Cast<X509Certificate2>(),
				X509Certificate2EqualityComparer.Default
				);
		}
	}
}
