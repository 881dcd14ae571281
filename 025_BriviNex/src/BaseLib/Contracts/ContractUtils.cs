/*
 * Supplies null-check and non-null-result markers whose bodies are empty, so a call does nothing
 * at run time. Their meaning lives in attributes: JetBrains annotations let analysis treat the
 * argument as non-null after the call. The two constants hold the short and full names of a
 * contract exception type.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Contracts
{
	internal static class ContractUtils
	{
		public const string ContractExceptionTypeName = "ContractException";

		/// <summary>
		/// The '+' is the reflection separator for a nested type, so this matches Type.FullName of
		/// ContractException nested in __ContractsRuntime rather than the C# dotted spelling.
		/// </summary>
		public const string ContractExceptionTypeFullName = "System.Diagnostics.Contracts.__ContractsRuntime+ContractException";

		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		[ContractAbbreviator]
		public static void EnsuresNotNullResult<T>() where T : class
		{
		}

		/// <summary>
		/// Obsolete without the error flag, so calls still compile but warn, steering callers to
		/// the overload taking paramName.
		/// </summary>
		[ContractAbbreviator]
		[SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters")]
		[AssertionMethod]
		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		[SuppressMessage("Microsoft.Usage", "CA2208:InstantiateArgumentExceptionsCorrectly")]
		[Obsolete("Always specify paramName with RequiresNotNull.")]
		public static void RequiresNotNull(
			[AssertionCondition(AssertionConditionType.IS_NOT_NULL)] [ValidatedNotNull] object value)
		{
		}

		/// <summary>
		/// InvokerParameterName lets JetBrains tools check that paramName names a parameter of the
		/// calling method.
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		[SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters")]
		[AssertionMethod]
		[ContractAbbreviator]
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
		public static void RequiresNotNull(
			[ValidatedNotNull] [AssertionCondition(AssertionConditionType.IS_NOT_NULL)] object value,
			[InvokerParameterName] [LocalizationRequired(false)] [NotNull] string paramName)
		{
		}

		/// <summary>
		/// Like the single-argument RequiresNotNull, this only warns and points to the overload
		/// taking message.
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		[SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters")]
		[SuppressMessage("Microsoft.Usage", "CA2208:InstantiateArgumentExceptionsCorrectly")]
		[Obsolete("Always specify message with RequiresNotNullState.")]
		[ContractAbbreviator]
		[AssertionMethod]
		public static void RequiresNotNullState(
			[AssertionCondition(AssertionConditionType.IS_NOT_NULL)] [ValidatedNotNull] object value)
		{
		}

		/// <summary>
		/// Unlike paramName above, message is marked as localizable text.
		/// </summary>
		[AssertionMethod]
		[ContractAbbreviator]
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
		[SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters")]
		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		public static void RequiresNotNullState(
			[AssertionCondition(AssertionConditionType.IS_NOT_NULL)] [ValidatedNotNull] object value,
			[LocalizationRequired(true)] [NotNull] string message)
		{
		}
	}
}
