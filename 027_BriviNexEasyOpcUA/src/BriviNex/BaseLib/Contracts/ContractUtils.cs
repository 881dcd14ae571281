/*
 * Null checks expressed as Code Contracts preconditions, two overloads each. RequiresNotNull fails
 * with ArgumentNullException for a bad argument, and RequiresNotNullState fails with
 * InvalidOperationException when an object the caller depends on is null. ContractAbbreviator lets
 * the contract rewriter copy these checks into each caller's own preconditions. The JetBrains and
 * ValidatedNotNull attributes tell analyzers that the value is non-null once the call returns.
 */
using System.Diagnostics.Contracts;
using System.Diagnostics.CodeAnalysis;
using JetBrains.Annotations;
using System;

namespace BriviNex.BaseLib.Contracts
{
    internal static class ContractUtils
    {
        /// <summary>
        /// Short and full type names of the nested ContractException class inside the contracts
        /// runtime.
        /// </summary>
        public const string ContractExceptionTypeName = "ContractException";
        public const string ContractExceptionTypeFullName = "System.Diagnostics.Contracts.__ContractsRuntime+ContractException";

        /// <summary>
        /// Obsolete overload: it passes a null message, so a failure carries no parameter name.
        /// </summary>
        [ContractAbbreviator]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        [AssertionMethod]
        [SuppressMessage("Microsoft.Usage", "CA2208:InstantiateArgumentExceptionsCorrectly")]
        [Obsolete("Always specify paramName with RequiresNotNull.")]
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters")]
#pragma warning disable 1573
        public static void RequiresNotNull([AssertionCondition(AssertionConditionType.IS_NOT_NULL), ValidatedNotNull] object value)
#pragma warning restore 1573
        {
            Contract.Requires<ArgumentNullException>(value != null, null);
        }

        [ContractAbbreviator]
        [AssertionMethod]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters")]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public static void RequiresNotNull([ValidatedNotNull, AssertionCondition(AssertionConditionType.IS_NOT_NULL)] object value, [NotNull, LocalizationRequired(false), InvokerParameterName] string paramName)
        {
            // The second argument of Requires is the user message, so the parameter name travels
            // as that message text.
            Contract.Requires<ArgumentNullException>(value != null, paramName);
        }

        [ContractAbbreviator]
        [AssertionMethod]
        [SuppressMessage("Microsoft.Usage", "CA2208:InstantiateArgumentExceptionsCorrectly")]
        [Obsolete("Always specify message with RequiresNotNullState.")]
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters")]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public static void RequiresNotNullState([ValidatedNotNull, AssertionCondition(AssertionConditionType.IS_NOT_NULL)] object value)
        {
            // State variant with a null message, kept only for callers that do not yet supply one.
            Contract.Requires<InvalidOperationException>(value != null, null);
        }

        [ContractAbbreviator]
        [AssertionMethod]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters")]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public static void RequiresNotNullState([ValidatedNotNull, AssertionCondition(AssertionConditionType.IS_NOT_NULL)] object value, [NotNull, LocalizationRequired] string message)
        {
            // The message goes to the InvalidOperationException raised when value is null.
            Contract.Requires<InvalidOperationException>(value != null, message);
        }
    }
}
