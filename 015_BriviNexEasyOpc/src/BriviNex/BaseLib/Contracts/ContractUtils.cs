using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Contracts
{
    /// <summary>
    /// Contract utilities.
    /// </summary>
    internal static class ContractUtils
    {
        /// <summary>
        /// Name of a class of an exception that is used to communicate contract violations.
        /// </summary>
        public const string ContractExceptionTypeName = "ContractException";

        /// <summary>
        /// Full name of a class of an exception that is used to communicate contract violations.
        /// </summary>
        public const string ContractExceptionTypeFullName = "System.Diagnostics.Contracts.__ContractsRuntime+ContractException";

        /// <summary>
        /// Flags that the method may return only non-null results of type T.
        /// </summary>
        [ContractAbbreviator]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public static void EnsuresNotNullResult<T>()
            where T: class
        {
        }

        /// <summary>
        /// Flags that this method is intended to require that <paramref name="value"/> is not <c>null</c>.
        /// </summary>
        /// <param name="value">Value that undergoes the check.</param>
        /// <remarks>
        /// When the code is being evaluated for contracts, this method does nothing; instead, the control flow analysis
        /// tools are expected to recognize this method, and to use the Contract.Requires call that is a part of this method body.
        /// </remarks>
        [ContractAbbreviator]
        [SuppressMessage("Microsoft.Usage", "CA2208:InstantiateArgumentExceptionsCorrectly")]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "value")]
        [ObsoleteAttribute("Always specify paramName with RequiresNotNull.")]
        [AssertionMethod]
        public static void RequiresNotNull([ValidatedNotNull] [AssertionCondition(AssertionConditionType.IS_NOT_NULL)] object value)
        {
        }

        /// <summary>
        /// Flags that this method is intended to require that <paramref name="value"/> is not <c>null</c>.
        /// </summary>
        /// <param name="value">Value that undergoes the check.</param>
        /// <param name="paramName">Parameter name used in the constructed <see cref="ArgumentNullException"/>.</param>
        /// <remarks>
        /// When the code is being evaluated for contracts, this method does nothing; instead, the control flow analysis
        /// tools are expected to recognize this method, and to use the Contract.Requires call that is a part of this method body.
        /// </remarks>
        [ContractAbbreviator]
        [SuppressMessage("Microsoft.Usage", "CA2208:InstantiateArgumentExceptionsCorrectly")]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "value")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly",
            MessageId = "param", Justification = "Name matches the standard _Parameter.")]
        [AssertionMethod]
        public static void RequiresNotNull(
            [ValidatedNotNull] [AssertionCondition(AssertionConditionType.IS_NOT_NULL)] object value,
            [NotNull] [InvokerParameterName] [LocalizationRequired(false)] string paramName)
        {
        }

        /// <summary>
        /// Flags that this method is intended to require that <paramref name="value"/> is not <c>null</c>.
        /// </summary>
        /// <param name="value">Value that undergoes the check.</param>
        /// <remarks>
        /// When the code is being evaluated for contracts, this method does nothing; instead, the control flow analysis
        /// tools are expected to recognize this method, and to use the Contract.Requires call that is a part of this method body.
        /// </remarks>
        [ContractAbbreviator]
        [SuppressMessage("Microsoft.Usage", "CA2208:InstantiateArgumentExceptionsCorrectly")]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "value")]
        [ObsoleteAttribute("Always specify message with RequiresNotNullState.")]
        [AssertionMethod]
        public static void RequiresNotNullState([ValidatedNotNull] [AssertionCondition(AssertionConditionType.IS_NOT_NULL)] object value)
        {
        }

        /// <summary>
        /// Flags that this method is intended to require that <paramref name="value"/> is not <c>null</c>.
        /// </summary>
        /// <param name="value">Value that undergoes the check.</param>
        /// <param name="message">Message used in the constructed <see cref="InvalidOperationException"/>.</param>
        /// <remarks>
        /// When the code is being evaluated for contracts, this method does nothing; instead, the control flow analysis
        /// tools are expected to recognize this method, and to use the Contract.Requires call that is a part of this method body.
        /// </remarks>
        [ContractAbbreviator]
        [SuppressMessage("Microsoft.Usage", "CA2208:InstantiateArgumentExceptionsCorrectly")]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "value")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "param", Justification = "Name matches the standard _Parameter.")]
        [AssertionMethod]
        public static void RequiresNotNullState([ValidatedNotNull] [AssertionCondition(AssertionConditionType.IS_NOT_NULL)] object value,
            [NotNull] [LocalizationRequired] string message)
        {
        }
    }
}
