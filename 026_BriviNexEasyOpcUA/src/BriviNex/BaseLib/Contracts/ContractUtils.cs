/*
 * Declares contract abbreviators whose bodies are empty, so calls to them do no checking at run
 * time. Their attributes carry the meaning instead: the JetBrains assertion and ValidatedNotNull
 * markers tell analysis tools that value is non-null once the call returns.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;

using JetBrains.Annotations;

namespace BriviNex.BaseLib.Contracts
{
	/// <summary>
	/// Contract abbreviators used throughout the assembly.
	/// </summary>
	internal static class ContractUtils
	{
		/// <summary>
		/// Short name of the contract exception type.
		/// </summary>
		public const string ContractExceptionTypeName = "ContractException";

		/// <summary>
		/// Full name of the same type; the '+' is how the runtime writes a nested type, here inside
		/// __ContractsRuntime.
		/// </summary>
		public const string ContractExceptionTypeFullName = "System.Diagnostics.Contracts.__ContractsRuntime+ContractException";

		/// <summary>
		/// The class constraint limits T to reference types.
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		[ContractAbbreviator]
		public static void EnsuresNotNullResult<T>() where T : class
		{
		}

		/// <summary>
		/// Marked Obsolete, so any call raises a compiler warning that points to the overload
		/// taking paramName.
		/// </summary>
		[ContractAbbreviator]
		[AssertionMethod]
		[SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters")]
		[Obsolete("Always specify paramName with RequiresNotNull.")]
		[SuppressMessage("Microsoft.Usage", "CA2208:InstantiateArgumentExceptionsCorrectly")]
		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		public static void RequiresNotNull([AssertionCondition(AssertionConditionType.IS_NOT_NULL)] [ValidatedNotNull] Object value)
		{
		}

		/// <summary>
		/// InvokerParameterName lets tooling check that paramName matches a parameter of the
		/// calling method.
		/// </summary>
		[ContractAbbreviator]
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
		[SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters")]
		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		[AssertionMethod]
		public static void RequiresNotNull(
			[ValidatedNotNull] [AssertionCondition(AssertionConditionType.IS_NOT_NULL)] Object value,
			[NotNull] [InvokerParameterName] [LocalizationRequired(false)] String paramName)
		{
		}

		[SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters")]
		[AssertionMethod]
		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		[SuppressMessage("Microsoft.Usage", "CA2208:InstantiateArgumentExceptionsCorrectly")]
		[Obsolete("Always specify message with RequiresNotNullState.")]
		[ContractAbbreviator]
		public static void RequiresNotNullState([ValidatedNotNull] [AssertionCondition(AssertionConditionType.IS_NOT_NULL)] Object value)
		{
		}

		/// <summary>
		/// Unlike paramName above, message is flagged as localizable text.
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		[AssertionMethod]
		[ContractAbbreviator]
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
		[SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters")]
		public static void RequiresNotNullState(
			[AssertionCondition(AssertionConditionType.IS_NOT_NULL)] [ValidatedNotNull] Object value,
			[NotNull] [LocalizationRequired(true)] String message)
		{
		}
	}
}
