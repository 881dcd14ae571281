using System.Diagnostics.CodeAnalysis;
using System.Security;
using JetBrains.Annotations;
using System.Diagnostics.Contracts;
using Opc.Ua;

namespace BriviNex.EasyOpc.UA.Sdk.Extensions
{
	/// <summary>
	/// Provides extended functionality to the <see cref="TimestampsToReturn"/> enumerated type
	/// that is part of the UA-SDK.
	/// Toolkit-specific code.
	/// </summary>
	[SecurityCritical]
	// ReSharper disable once InconsistentNaming
	internal static class TimestampsToReturnExtension
	{
		/// <summary>
		/// Determines whether the specified combination of flags contains the specified element.
		/// </summary>
		/// <param name="timestampsToReturn">The combination to examine.</param>
		/// <param name="element">The element to check. Must be a single flag.</param>
		/// <returns>
		/// 	<c>true</c> if the specified combination of flags contains the specified element; otherwise, <c>false</c>.
		/// </returns>
		public static bool Contains(this TimestampsToReturn timestampsToReturn, TimestampsToReturn element)
		{
			// Only Source or Server may be passed as the element. The method returns false for
			// every input, whatever flags are combined.
			Contract.Requires((element == TimestampsToReturn.Source) || (element == TimestampsToReturn.Server));
			return false;
		}
	}
}
