/*
 * Wraps Contract.Requires<TException> so callers can state not-null preconditions in one call. The
 * RequiresNotNull pair throws ArgumentNullException for a bad argument, and the
 * RequiresNotNullState pair throws InvalidOperationException when a value held by the object is
 * null. In each pair, the overload without a name or message is marked obsolete.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Contracts
{
	/// <summary>
	/// A set of utility methods that can help in working with <see cref="System.Diagnostics.Contracts.Contract"/> class.
	/// </summary>
	internal static class ContractUtils
	{
		/// <summary>
		/// The short and full type names of the exception the contracts runtime raises, so code can
		/// match it by name.
		/// </summary>
		public const string ContractExceptionTypeName = "ContractException";

		public const string ContractExceptionTypeFullName = "System.Diagnostics.Contracts.__ContractsRuntime+ContractException";

		/// <summary>
		/// Fails without a parameter name, so the obsolete attribute steers callers to the
		/// two-argument overload.
		/// </summary>
		[AssertionMethod]
		[SuppressMessage("Microsoft.Usage", "CA2208:InstantiateArgumentExceptionsCorrectly")]
		[ContractAbbreviator]
		[Obsolete("Always specify paramName with RequiresNotNull.")]
		[SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters")]
		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		public static void RequiresNotNull([ValidatedNotNull] [AssertionCondition(AssertionConditionType.IS_NOT_NULL)] object value)
		{
			// A violation surfaces as ArgumentNullException.
			Contract.Requires<ArgumentNullException>(value != null);
		}

		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		[AssertionMethod]
		[ContractAbbreviator]
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
		[SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters")]
		public static void RequiresNotNull(
			[ValidatedNotNull] [AssertionCondition(AssertionConditionType.IS_NOT_NULL)] object value,
			[InvokerParameterName] [NotNull] [LocalizationRequired(false)] string paramName)
		{
			// paramName is passed as the contract's message string, and the
			// LocalizationRequired(false) attribute marks it as not to be translated.
			Contract.Requires<ArgumentNullException>(value != null, paramName);
		}

		/// <summary>
		/// Meant for object state rather than arguments. It is obsolete in favour of the overload
		/// that takes a message.
		/// </summary>
		[AssertionMethod]
		[SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters")]
		[SuppressMessage("Microsoft.Usage", "CA2208:InstantiateArgumentExceptionsCorrectly")]
		[Obsolete("Always specify message with RequiresNotNullState.")]
		[ContractAbbreviator]
		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		public static void RequiresNotNullState([AssertionCondition(AssertionConditionType.IS_NOT_NULL)] [ValidatedNotNull] object value)
		{
			Contract.Requires<InvalidOperationException>(value != null);
		}

		[ContractAbbreviator]
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
		[AssertionMethod]
		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		[SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters")]
		public static void RequiresNotNullState(
			[ValidatedNotNull] [AssertionCondition(AssertionConditionType.IS_NOT_NULL)] object value,
			[LocalizationRequired(true)] [NotNull] string message)
		{
			// The message, unlike paramName, is marked as localizable text.
			Contract.Requires<InvalidOperationException>(value != null, message);
		}
	}
}
