/*
 * Null-check helpers built on Code Contracts, where each method holds a single
 * Contract.Requires<TException> and, being a contract abbreviator, counts as that precondition in
 * the caller. Argument checks raise ArgumentNullException, while the State variants raise
 * InvalidOperationException for null object state. The one-argument overloads are obsolete, so
 * callers are pushed toward overloads that name the parameter or give a message.
 */
using System;
using System.Diagnostics.Contracts;
using System.Diagnostics.CodeAnalysis;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Contracts
{
	/// <summary>
	/// The full type name constant is built from the short name nested inside __ContractsRuntime,
	/// so the two always stay in step.
	/// </summary>
	internal static class ContractUtils
	{
		/// <summary>
		/// Exception type name with no public constuctor to workaround compilation problems.
		/// </summary>
		public const string ContractExceptionTypeName = "ContractException";

		/// <summary>
		/// Exception type full name with no public constuctor to workaround compilation problems.
		/// </summary>
		public const string ContractExceptionTypeFullName = "System.Diagnostics.Contracts.__ContractsRuntime+"
			+ ContractExceptionTypeName;

		/// <summary>
		/// Calling this overload draws a compiler warning; the check matches the named overload's
		/// but carries no parameter name.
		/// </summary>
		[ContractAbbreviator]
		[SuppressMessage("Microsoft.Usage", "CA2208:InstantiateArgumentExceptionsCorrectly")]
		// ReSharper disable once UnusedParameter.Local
		[Obsolete("Always specify paramName with RequiresNotNull.")]
		[AssertionMethod]
		[SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters")]
		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		public static void RequiresNotNull([ValidatedNotNull, AssertionCondition(AssertionConditionType.IS_NOT_NULL)] object value)
		{
			Contract.Requires<ArgumentNullException>(value != null);
		}

		[ContractAbbreviator]
		[AssertionMethod]
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
		// ReSharper disable once UnusedParameter.Local
		[SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters")]
		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		public static void RequiresNotNull([ValidatedNotNull, AssertionCondition(AssertionConditionType.IS_NOT_NULL)] object value,
			// ReSharper disable once UnusedParameter.Local
			[NotNull, LocalizationRequired(false), InvokerParameterName] string paramName)
		{
			// paramName goes in as the check's message text and is marked as non-localized, since
			// it must match the caller's parameter name.
			Contract.Requires<ArgumentNullException>(value != null, paramName);
		}

		[ContractAbbreviator]
		[SuppressMessage("Microsoft.Usage", "CA2208:InstantiateArgumentExceptionsCorrectly")]
		// ReSharper disable once UnusedParameter.Local
		[Obsolete("Always specify message with RequiresNotNullState.")]
		[AssertionMethod]
		[SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters")]
		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		public static void RequiresNotNullState([ValidatedNotNull, AssertionCondition(AssertionConditionType.IS_NOT_NULL)] object value)
		{
			// Same test as the argument check, but a null here reports invalid object state rather
			// than a bad argument.
			Contract.Requires<InvalidOperationException>(value != null);
		}

		[ContractAbbreviator]
		[AssertionMethod]
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
		// ReSharper disable once UnusedParameter.Local
		[SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters")]
		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		public static void RequiresNotNullState([ValidatedNotNull, AssertionCondition(AssertionConditionType.IS_NOT_NULL)] object value,
			// ReSharper disable once UnusedParameter.Local
			[NotNull, LocalizationRequired(true)] string message)
		{
			// Unlike paramName above, message is text for people and is marked as localizable.
			Contract.Requires<InvalidOperationException>(value != null, message);
		}
	}
}
