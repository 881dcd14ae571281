/*
 * Wraps Code Contracts preconditions and postconditions in reusable helpers that callers invoke in
 * place of writing the checks themselves. Each method carries `ContractAbbreviator`, so the Code
 * Contracts rewriter inlines its body into the calling method's contract section. Argument null
 * checks throw `ArgumentNullException`. State checks use the plain `Contract.Requires` failure
 * path. The JetBrains and validation attributes tell analyzers that the checked argument is
 * non-null after the call.
 */
#region Using Directives

using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;

using JetBrains.Annotations;

#endregion

namespace BriviNex.BaseLib.Diagnostics.Contracts
{
    [SuppressMessage("BriviNex.Documentation", "CX5302:NamespaceDocClassForNonPublic")]
    internal static class ContractUtils
    {
        /// <summary>
        /// Short name of the exception type that the Code Contracts rewriter raises when a plain
        /// `Contract.Requires` fails.
        /// </summary>
        public const string ContractExceptionTypeName = "ContractException";

        /// <summary>
        /// Full name of that rewriter-generated nested type, which can only be matched by name
        /// because no public type exists to reference.
        /// </summary>
        public const string ContractExceptionTypeFullName = "System.Diagnostics.Contracts.__ContractsRuntime+ContractException";

        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        [ContractAbbreviator]
        public static void EnsuresNotNullResult<T>()
        {
            // `Contract.Result<T>` is only valid inside `Ensures`. Calling this helper at the
            // start of a method that returns T adds a postcondition that its result is not null.
            Contract.Ensures(Contract.Result<T>() != null);
        }

        /// <summary>
        /// `Obsolete` makes callers get a compiler warning when they use this overload, because the
        /// `ArgumentNullException` it throws carries no parameter name.
        /// </summary>
        [SuppressMessage("BriviNex.Annotations", "CX5001:ArgumentNullness", MessageId = "0#")]
        [AssertionMethod]
        [Obsolete("Always specify paramName with RequiresNotNull.")]
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters")]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        [SuppressMessage("Microsoft.Usage", "CA2208:InstantiateArgumentExceptionsCorrectly")]
        [ContractAbbreviator]
        public static void RequiresNotNull(
            [ValidatedNotNull] [AssertionCondition(AssertionConditionType.IS_NOT_NULL)] object value)
        {
            // When the rewriter is active, a null value throws `ArgumentNullException` with no
            // parameter name set.
            Contract.Requires<ArgumentNullException>(value != null);
        }

        [AssertionMethod]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires", MessageId = "1#")]
        [ContractAbbreviator]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters")]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        [SuppressMessage("BriviNex.Annotations", "CX5001:ArgumentNullness", MessageId = "0#")]
        public static void RequiresNotNull(
            [ValidatedNotNull] [AssertionCondition(AssertionConditionType.IS_NOT_NULL)] object value,
            [NotNull] [LocalizationRequired(false)] [InvokerParameterName] string paramName)
        {
            // A null value throws `ArgumentNullException`, and `paramName` is passed as the
            // exception text, so callers should pass `nameof(argument)` as the designers do.
            Contract.Requires<ArgumentNullException>(value != null, paramName);
        }

        /// <summary>
        /// Checks object state rather than an argument, so it uses the plain `Requires` failure
        /// path instead of `ArgumentNullException`.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2208:InstantiateArgumentExceptionsCorrectly")]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        [Obsolete("Always specify message with RequiresNotNullState.")]
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters")]
        [AssertionMethod]
        [ContractAbbreviator]
        [SuppressMessage("BriviNex.Annotations", "CX5001:ArgumentNullness", MessageId = "0#")]
        public static void RequiresNotNullState(
            [ValidatedNotNull] [AssertionCondition(AssertionConditionType.IS_NOT_NULL)] object value)
        {
            // When this fails it goes through the standard contract failure handling, which may
            // raise the rewriter's contract exception named above.
            Contract.Requires(value != null);
        }

        [SuppressMessage("BriviNex.Annotations", "CX5001:ArgumentNullness", MessageId = "0#")]
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters")]
        [AssertionMethod]
        [ContractAbbreviator]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires", MessageId = "1#")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public static void RequiresNotNullState(
            [ValidatedNotNull] [AssertionCondition(AssertionConditionType.IS_NOT_NULL)] object value,
            [NotNull] [LocalizationRequired(true)] string message)
        {
            // The message is marked as needing localization, unlike `paramName` in the argument
            // overload, because it is meant as human-readable text.
            Contract.Requires(value != null, message);
        }
    }
}
