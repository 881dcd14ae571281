using System.Diagnostics.CodeAnalysis;
using System.Security;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using Opc.Ua;

namespace BriviNex.EasyOpc.UA.Sdk.Utilities
{
	/// <summary>
	/// Provides utility methods for manipulation of UA <see cref="NumericRange"/> instances.
	/// </summary>
	[SecuritySafeCritical]
	internal static class NumericRangeUtilities
	{
		/// <summary>
		/// Creates a <see cref="NumericRange"/> instance.
		/// </summary>
		public static NumericRange Create(int begin)
		{
			// Builds a range of a single index through the stack's NumericRange constructor.
			return new NumericRange(begin);
		}

		/// <summary>
		/// Creates a <see cref="NumericRange"/> instance.
		/// </summary>
		public static NumericRange Create(int begin, int end)
		{
			// The begin and end values are passed unchanged to the stack's constructor, which
			// enforces any ordering rules.
			return new NumericRange(begin, end);
		}

		/// <summary>
		/// Gets item <see cref="NumericRange.Begin"/> of the instance.
		/// </summary>
		public static int GetBegin(NumericRange numericRange)
		{
			return numericRange.Begin;
		}

		/// <summary>
		/// Gets item <see cref="NumericRange.Count"/> of the instance.
		/// </summary>
		public static int GetCount(NumericRange numericRange)
		{
			// Count comes from the stack's NumericRange, not from a subtraction done here.
			return numericRange.Count;
		}

		/// <summary>
		/// Gets item <see cref="NumericRange.End"/> of the instance.
		/// </summary>
		public static int GetEnd(NumericRange numericRange)
		{
			return numericRange.End;
		}
	}
}
