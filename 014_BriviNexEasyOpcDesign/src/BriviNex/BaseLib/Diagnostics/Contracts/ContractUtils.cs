/*
 * Static helpers for contract checks. The two constants name the exception type that the Code
 * Contracts rewriter generates. The methods have empty bodies and do nothing at run time; their
 * ContractAbbreviator and JetBrains assertion attributes let static analysis treat a checked
 * argument as non-null after the call.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Diagnostics.Contracts
{
    [SuppressMessage("BriviNex.Documentation", "CX5302:NamespaceDocClassForNonPublic")]
    internal static class ContractUtils
    {
        /// <summary>
        /// Short name of the nested type, comparable with Type.Name, while the constant below
        /// matches the form of Type.FullName.
        /// </summary>
        public const string ContractExceptionTypeName = "ContractException";

        /// <summary>
        /// The '+' separates the nested ContractException from its declaring __ContractsRuntime
        /// type, as reflection writes nested-type full names.
        /// </summary>
        public const string ContractExceptionTypeFullName = "System.Diagnostics.Contracts.__ContractsRuntime+ContractException";

        /// <summary>
        /// T is only a type argument; the empty body adds no postcondition of its own.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        [ContractAbbreviator]
        public static void EnsuresNotNullResult<T>()
        {
        }

        /// <summary>
        /// Obsolete turns any one-argument call into a compiler warning, steering callers to the
        /// overload that takes paramName.
        /// </summary>
        [ContractAbbreviator]
        [SuppressMessage("BriviNex.Annotations", "CX5001:ArgumentNullness", MessageId = "0#")]
        [Obsolete("Always specify paramName with RequiresNotNull.")]
        [AssertionMethod]
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters")]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        [SuppressMessage("Microsoft.Usage", "CA2208:InstantiateArgumentExceptionsCorrectly")]
        public static void RequiresNotNull([AssertionCondition(AssertionConditionType.IS_NOT_NULL)] [ValidatedNotNull] object value)
        {
        }

        /// <summary>
        /// InvokerParameterName lets JetBrains tools check that paramName names a parameter of the
        /// calling method.
        /// </summary>
        [SuppressMessage("BriviNex.Annotations", "CX5001:ArgumentNullness", MessageId = "0#")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters")]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires", MessageId = "1#")]
        [AssertionMethod]
        [ContractAbbreviator]
        public static void RequiresNotNull(
            [ValidatedNotNull] [AssertionCondition(AssertionConditionType.IS_NOT_NULL)] object value,
            [InvokerParameterName] [LocalizationRequired(false)] [NotNull] string paramName)
        {
        }

        /// <summary>
        /// Obsolete here too, so callers of the state check are pushed to supply a message.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2208:InstantiateArgumentExceptionsCorrectly")]
        [Obsolete("Always specify message with RequiresNotNullState.")]
        [SuppressMessage("BriviNex.Annotations", "CX5001:ArgumentNullness", MessageId = "0#")]
        [AssertionMethod]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        [ContractAbbreviator]
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters")]
        public static void RequiresNotNullState([ValidatedNotNull] [AssertionCondition(AssertionConditionType.IS_NOT_NULL)] object value)
        {
        }

        /// <summary>
        /// Unlike paramName, message is marked LocalizationRequired(true), so analyzers expect
        /// localizable text rather than an identifier.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires", MessageId = "1#")]
        [SuppressMessage("BriviNex.Annotations", "CX5001:ArgumentNullness", MessageId = "0#")]
        [AssertionMethod]
        [ContractAbbreviator]
        public static void RequiresNotNullState(
            [AssertionCondition(AssertionConditionType.IS_NOT_NULL)] [ValidatedNotNull] object value,
            [NotNull] [LocalizationRequired(true)] string message)
        {
        }
    }
}
