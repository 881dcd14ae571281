using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Contracts
{
	/// <summary>
	///    A set of utility methods related to contracts.
	/// </summary>
	internal static class ContractUtils
	{
		/// <summary>
		///    Name of <see cref="System.Diagnostics.Contracts.ContractException" /> class,
		///    without namespace name.
		/// </summary>
		public const string ContractExceptionTypeName = "ContractException";

		/// <summary>
		///    Full name of <see cref="System.Diagnostics.Contracts.ContractException" /> class, including namespace name.
		/// </summary>
		public const string ContractExceptionTypeFullName = "System.Diagnostics.Contracts.__ContractsRuntime" +
															"+" + ContractExceptionTypeName; // Do not use Type.FullName as this is a private class.

		// ------------------------------------------------------------------------
		/// <summary>
		///    Specifies that the value returned by a method or a property getter can never be a null reference.
		/// </summary>
		[ContractAbbreviator]
		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		public static void EnsuresNotNullResult<T>() where T: class
		{
			// Note: caller must be annotated to actually enforce this
			Contract.Ensures(Contract.Result<T>() != null);
		}

		// ------------------------------------------------------------------------
		/// <summary>
		///    Requires the value to be not equal to null.
		/// </summary>
		[AssertionMethod]
		[ContractAbbreviator]
		[SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters")]
		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		[SuppressMessage("Microsoft.Usage", "CA2208:InstantiateArgumentExceptionsCorrectly")]
		[System.Obsolete("Always specify paramName with RequiresNotNull.")]
		public static void RequiresNotNull([ValidatedNotNull, AssertionCondition(AssertionConditionType.IS_NOT_NULL)] object value)
		{
			// Without paramName the exception cannot name the argument that was null, only a
			// generic message. CA2208 is suppressed for that reason, and new code should use the
			// overload that takes paramName.
			Contract.Requires<System.ArgumentNullException>(value != null, LibertyStrings.AssertionFailedObjectWasUnexpectedlyNull);
		}

		/// <summary>
		///    Requires the value to be not equal to null.
		/// </summary>
		[SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters")]
		[ContractAbbreviator]
		[AssertionMethod]
		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
		public static void RequiresNotNull([ValidatedNotNull, AssertionCondition(AssertionConditionType.IS_NOT_NULL)] object value,
			[InvokerParameterName, LocalizationRequired(false), NotNull] string paramName)
		{
			// Because the method carries ContractAbbreviator, the rewriter inlines this Requires
			// into each calling method's precondition block. The failure is then reported as the
			// caller's precondition, not this helper's. paramName is passed as the
			// ArgumentNullException argument, so it must name the caller's own parameter.
			Contract.Requires<System.ArgumentNullException>(value != null, paramName);
		}

		/// <summary>
		///    Requires the value to be not equal to null.
		/// </summary>
		[AssertionMethod]
		[ContractAbbreviator]
		[SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters")]
		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		[SuppressMessage("Microsoft.Usage", "CA2208:InstantiateArgumentExceptionsCorrectly")]
		[System.Obsolete("Always specify message with RequiresNotNullState.")]
		public static void RequiresNotNullState([ValidatedNotNull, AssertionCondition(AssertionConditionType.IS_NOT_NULL)] object value)
		{
			// This overload is obsolete because it always uses the same generic state message,
			// which gives no hint of which state was null. The overload that takes a message is
			// preferred.
			Contract.Requires<System.InvalidOperationException>(value != null, LibertyStrings.AssertionFailedStateWasUnexpectedlyNull);
		}

		/// <summary>
		///    Requires the value to be not equal to null.
		/// </summary>
		[AssertionMethod]
		[ContractAbbreviator]
		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
		[SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters")]
		public static void RequiresNotNullState(
			[ValidatedNotNull, AssertionCondition(AssertionConditionType.IS_NOT_NULL)] object value,
			[NotNull, LocalizationRequired] string message)
		{
			// Null here means the object is in the wrong state, not that an argument is bad, so it
			// throws InvalidOperationException rather than ArgumentNullException. The message is
			// shown to users and is marked as needing localization, unlike paramName.
			Contract.Requires<System.InvalidOperationException>(value != null, message);
		}
	}
}
