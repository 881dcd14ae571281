namespace BriviNex.BaseLib.Contracts
{
    #region Namespaces
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Diagnostics.Contracts;
    using JetBrains.Annotations;
    #endregion

    internal static class ContractUtils
    {
        /// <summary>
        /// Short name of the contracts runtime exception type, for comparison against a type's
        /// Name.
        /// </summary>
        public const string ContractExceptionTypeName = "ContractException";

        /// <summary>
        /// Full reflection name; the plus sign marks ContractException as a type nested inside
        /// __ContractsRuntime.
        /// </summary>
        public const string ContractExceptionTypeFullName = "System.Diagnostics.Contracts.__ContractsRuntime+ContractException";

        [ContractAbbreviator]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public static void EnsuresNotNullResult<T>()
            where T : class
        {
            // Because the method is an abbreviator, this postcondition binds the calling method's
            // return value, so the caller promises never to return null. The class constraint on T
            // makes the null comparison valid.
            Contract.Ensures(Contract.Result<T>() != null);
        }

        /// <summary>
        /// Calling this overload produces an obsolete warning that points callers to the
        /// two-argument overload.
        /// </summary>
        [ContractAbbreviator]
        [AssertionMethod]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        [SuppressMessage("Microsoft.Usage", "CA2208:InstantiateArgumentExceptionsCorrectly")]
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters",
            Justification = "value seems to be unused, but it's not; in contracts.")]
        [Obsolete("Always specify paramName with RequiresNotNull.")]
        public static void RequiresNotNull(
            [ValidatedNotNull, AssertionCondition(AssertionConditionType.IS_NOT_NULL)] object value)
        {
            // Nothing to do
        }

        [ContractAbbreviator]
        [AssertionMethod]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters",
            Justification = "value seems to be unused, but it's not; in contracts.")]
        public static void RequiresNotNull(
            [ValidatedNotNull, AssertionCondition(AssertionConditionType.IS_NOT_NULL)] object value,
            [LocalizationRequired(false), NotNull, InvokerParameterName] string paramName)
        {
            // Nothing to do
        }

        [ContractAbbreviator]
        [AssertionMethod]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        [SuppressMessage("Microsoft.Usage", "CA2208:InstantiateArgumentExceptionsCorrectly")]
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters",
            Justification = "value seems to be unused, but it's not; in contracts.")]
        [Obsolete("Always specify message with RequiresNotNullState.")]
        public static void RequiresNotNullState(
            [ValidatedNotNull, AssertionCondition(AssertionConditionType.IS_NOT_NULL)] object value)
        {
            // Nothing to do
        }

        /// <summary>
        /// Unlike paramName above, message is marked as text that needs localization.
        /// </summary>
        [ContractAbbreviator]
        [AssertionMethod]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters",
            Justification = "value seems to be unused, but it's not; in contracts.")]
        public static void RequiresNotNullState(
            [ValidatedNotNull, AssertionCondition(AssertionConditionType.IS_NOT_NULL)] object value,
            [LocalizationRequired(true), NotNull] string message)
        {
            // Nothing to do
        }
    }
}
