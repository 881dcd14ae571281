using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Contracts
{
    /// <summary>
    /// This class contains utilities for code contracts use that are
    /// not treated by ccrewrite (are not proper library methods).
    /// </summary>
    internal static class ContractUtils
    {
        /// <summary>
        /// The simple name lets callers recognize the rewriter-generated contract exception by type
        /// name, because that type is emitted into each assembly and cannot be referenced at
        /// compile time.
        /// </summary>
        public const string ContractExceptionTypeName = "ContractException";
        /// <summary>
        /// The full name includes the nested type separator, so it matches Type.FullName of the
        /// generated exception rather than a normal namespace path.
        /// </summary>
        public const string ContractExceptionTypeFullName = "System.Diagnostics.Contracts.__ContractsRuntime+ContractException";

        /// <summary>
        /// Contract abbreviator ensuring that the result is not null.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        [ContractAbbreviator]
        public static void EnsuresNotNullResult<T>() where T : class
        {
        }

        /// <summary>
        /// Contract abbreviator requiring that the value is not null.
        /// </summary>
        [Obsolete("Always specify paramName with RequiresNotNull.")]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        [SuppressMessage("Microsoft.Usage", "CA2208:InstantiateArgumentExceptionsCorrectly")]
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters")]
        [AssertionMethod]
        [ContractAbbreviator]
        public static void RequiresNotNull(
            [ValidatedNotNull] [AssertionCondition(AssertionConditionType.IS_NOT_NULL)] object value)
        {
        }

        /// <summary>
        /// Contract abbreviator requiring that the value is not null.
        /// </summary>
        /// <param name="paramName">Localization not required because invoker is allowed to pass literals.</param>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [ContractAbbreviator]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        [AssertionMethod]
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters")]
        public static void RequiresNotNull(
            [ValidatedNotNull] [AssertionCondition(AssertionConditionType.IS_NOT_NULL)] object value,
            [NotNull]
            [InvokerParameterName]
            [LocalizationRequired(false)]
            string paramName)
        {
        }


        /// <summary>
        /// Contract abbreviator requiring that the state value is not null.
        /// </summary>
        [Obsolete("Always specify message with RequiresNotNullState.")]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        [SuppressMessage("Microsoft.Usage", "CA2208:InstantiateArgumentExceptionsCorrectly")]
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters")]
        [ContractAbbreviator]
        [AssertionMethod]
        public static void RequiresNotNullState(
            [ValidatedNotNull] [AssertionCondition(AssertionConditionType.IS_NOT_NULL)] object value)
        {
        }

        /// <summary>
        /// Contract abbreviator requiring that the state value is not null.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters")]
        [ContractAbbreviator]
        [AssertionMethod]
        public static void RequiresNotNullState(
            [ValidatedNotNull] [AssertionCondition(AssertionConditionType.IS_NOT_NULL)] object value,
            [NotNull]
            [LocalizationRequired(true)]
            string message)
        {
        }
    }
}
