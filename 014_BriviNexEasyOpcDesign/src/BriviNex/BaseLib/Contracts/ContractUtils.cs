/*
 * Wraps Code Contracts null checks and a non-null-result postcondition as contract abbreviators,
 * so a caller invokes them inside its own contract section and the contracts rewriter inlines each
 * check into that caller. Argument checks raise ArgumentNullException and state checks raise
 * InvalidOperationException. The JetBrains annotations tell static analysis that a value is
 * non-null once a call returns. Two string constants name the exception type that the rewriter
 * produces for failed contracts.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;

using JetBrains.Annotations;

using Contract = System.Diagnostics.Contracts.Contract;


namespace BriviNex.BaseLib.Contracts
{
    /// <summary>
    ///   Checks the contracts.
    /// </summary>
    internal static class ContractUtils
    {
        public const string ContractExceptionTypeName = "ContractException";

        /// <summary>
        /// Full name of the nested exception type that the rewriter generates into each rewritten
        /// assembly, so code can match that exception by name instead of by a type reference.
        /// </summary>
        public const string ContractExceptionTypeFullName = "System.Diagnostics.Contracts.__ContractsRuntime+ContractException";

        /// <summary>
        /// Call this among the caller's own contracts, with T set to the caller's return type.
        /// Because the rewriter inlines it, Contract.Result&lt;T&gt;() refers to the caller's
        /// return value, not to this void method's result.
        /// </summary>
        [ContractAbbreviator]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Used through contract.")]
        public static void EnsuresNotNullResult<T>()
            where T : class
        {
            // A null return then breaks the caller's postcondition when that caller exits.
            Contract.Ensures(Contract.Result<T>() != null);
        }

        /// <summary>
        ///   Checks the specified value for null, using Code Contracts.
        /// </summary>
        [ContractAbbreviator]
        [AssertionMethod]
        [Obsolete("Always specify paramName with RequiresNotNull.")]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Used through contract.")]
        [SuppressMessage("Microsoft.Usage", "CA2208:InstantiateArgumentExceptionsCorrectly")]
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "value", Justification = "Used by contract.")]
        public static void RequiresNotNull([AssertionCondition(AssertionConditionType.IS_NOT_NULL)][ValidatedNotNull] object value)
        {
            // This overload gives no parameter name to the failure. The Obsolete attribute makes
            // callers get a compiler warning that points them to the overload taking paramName.
            Contract.Requires<ArgumentNullException>(value != null);
        }

        /// <summary>
        ///   Checks the specified value for null, using Code Contracts.
        /// </summary>
        /// <param name="value">
        ///   Value to check for null.
        /// </param>
        /// <param name="paramName">
        ///   Name of the parameter.
        /// </param>
        /// <remarks>
        ///   Do not add [HandleProcessCorruptedStateExceptions] attribute; breaks performance.
        /// </remarks>
        [ContractAbbreviator]
        [AssertionMethod]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Used through contract.")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "paramName")]
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "value", Justification = "Used by contract.")]
        public static void RequiresNotNull([AssertionCondition(AssertionConditionType.IS_NOT_NULL)][ValidatedNotNull] object value, [InvokerParameterName][NotNull][LocalizationRequired(false)] string paramName)
        {
            // paramName is passed as the contract's user message string, so a failure reports
            // which argument was null.
            Contract.Requires<ArgumentNullException>(value != null, paramName);
        }

        /// <summary>
        ///   Checks the specified value for null, using Code Contracts.
        /// </summary>
        [ContractAbbreviator]
        [AssertionMethod]
        [Obsolete("Always specify message with RequiresNotNullState.")]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Used through contract.")]
        [SuppressMessage("Microsoft.Usage", "CA2208:InstantiateArgumentExceptionsCorrectly")]
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "message", Justification = "Used by contract.")]
        public static void RequiresNotNullState([AssertionCondition(AssertionConditionType.IS_NOT_NULL)][ValidatedNotNull] object value)
        {
            // InvalidOperationException marks a null that comes from the object's state rather
            // than from a caller's argument. The Obsolete attribute steers callers to the overload
            // that takes a message.
            Contract.Requires<InvalidOperationException>(value != null);
        }

        /// <summary>
        ///   Checks the specified value for null, using Code Contracts.
        /// </summary>
        /// <remarks>
        ///   Do not add [HandleProcessCorruptedStateExceptions] attribute; breaks performance.
        /// </remarks>
        [ContractAbbreviator]
        [AssertionMethod]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Used through contract.")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "message")]
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "message", Justification = "Used by contract.")]
        public static void RequiresNotNullState([AssertionCondition(AssertionConditionType.IS_NOT_NULL)][ValidatedNotNull] object value, [LocalizationRequired][JetBrains.Annotations.NotNull] string message)
        {
            // The message is passed through as the contract's user message and is marked as
            // localizable, unlike paramName.
            Contract.Requires<InvalidOperationException>(value != null, message);
        }
    }
}
