using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using AssertionConditionType = JetBrains.Annotations.AssertionConditionType;

namespace BriviNex.BaseLib.Contracts
{
    /// <summary>
    /// Contract utilities.
    /// </summary>
    internal static class ContractUtils
    {
        /// <summary>
        /// .Net Framework's <see cref="ContractException"/> type name.
        /// </summary>
        public const string ContractExceptionTypeName = "ContractException";

        /// <summary>
        /// .Net Framework's <see cref="ContractException"/> type full name.
        /// </summary>
        public const string ContractExceptionTypeFullName = "System.Diagnostics.Contracts.__ContractsRuntime+ContractException";


        /// <summary>
        /// Requires the result not being <see langword="null"/>.
        /// </summary>
        /// <typeparam name="T"> A type that can be null. </typeparam>
        [ContractAbbreviator]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public static void EnsuresNotNullResult<T>() where T: class
        {
        }

        /// <summary>
        /// Requires a value not being <see langref="null"/>.
        /// </summary>
        /// <param name="value"> Value being validated. </param>
        [ContractAbbreviator]
        [AssertionMethod]
        [SuppressMessage("Microsoft.Usage", "CA2208:InstantiateArgumentExceptionsCorrectly")]
        [Obsolete("Always specify paramName with RequiresNotNull.")]
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters")]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public static void RequiresNotNull([AssertionCondition(AssertionConditionType.IS_NOT_NULL)][ValidatedNotNull]object value)
        {
        }

        /// <summary>
        /// Requires a value not being <see langref="null"/>.
        /// </summary>
        /// <param name="value"> Value being validated. </param>
        /// <param name="paramName"> Name of the parameter to report. </param>
        [ContractAbbreviator]
        [AssertionMethod]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters")]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public static void RequiresNotNull([ValidatedNotNull][AssertionCondition(AssertionConditionType.IS_NOT_NULL)]object value, [InvokerParameterName, NotNull, LocalizationRequired(false)]string paramName)
        {
        }

        /// <summary>
        /// Requires a value not being <see langref="null"/>.
        /// </summary>
        /// <param name="value"> Value being validated. </param>
        [AssertionMethod]
        [ContractAbbreviator]
        [SuppressMessage("Microsoft.Usage", "CA2208:InstantiateArgumentExceptionsCorrectly")]
        [Obsolete("Always specify message with RequiresNotNullState.")]
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters")]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public static void RequiresNotNullState([AssertionCondition(AssertionConditionType.IS_NOT_NULL)][ValidatedNotNull]object value)
        {
        }

        /// <summary>
        /// Requires a value not being <see langref="null"/>.
        /// </summary>
        /// <param name="value"> Value being validated. </param>
        /// <param name="message"> Exception message to report. </param>
        [AssertionMethod]
        [ContractAbbreviator]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters")]
        public static void RequiresNotNullState([AssertionCondition(AssertionConditionType.IS_NOT_NULL)][ValidatedNotNull]object value, [LocalizationRequired][NotNull]string message)
        {
        }
    }
}
