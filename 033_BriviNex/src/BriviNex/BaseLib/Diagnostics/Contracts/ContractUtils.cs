/*
 * Holds the full reflection names of the contract exception type, plus contract abbreviator
 * methods whose bodies are empty, so a call to them does nothing at run time. Their JetBrains and
 * ValidatedNotNull attributes let static analysis treat the checked argument as non-null after the
 * call. The obsolete overloads cause compiler warnings that steer callers to the overloads taking
 * a parameter name or a message.
 */
using System;
using JetBrains.Annotations;
using CodeAnalysis = System.Diagnostics.CodeAnalysis;

namespace BriviNex.BaseLib.Diagnostics.Contracts
{
    using Contracts = System.Diagnostics.Contracts;

    [CodeAnalysis.SuppressMessageAttribute("BriviNex.Documentation", "CX5302:NamespaceDocClassForNonPublic")]
    internal static class ContractUtils
    {
        public const string ContractExceptionTypeName = "ContractException";
        /// <summary>
        /// The '+' is the reflection separator for a nested type, so this names ContractException
        /// declared inside __ContractsRuntime, and ContractExceptionTypeName is its short name.
        /// </summary>
        public const string ContractExceptionTypeFullName = "System.Diagnostics.Contracts.__ContractsRuntime+ContractException";

        #region "Contract abbreviators"

        /// <summary>
        /// It has no parameters and an empty body, so a call supplies only the type argument T.
        /// </summary>
        [CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        [Contracts.ContractAbbreviator]
        public static void EnsuresNotNullResult<T>()
        {
        }

        /// <summary>
        /// The AssertionCondition IS_NOT_NULL mark on value tells the analyzer that code after this
        /// call may assume value is non-null. Obsolete makes every use warn, because the failure
        /// would carry no parameter name.
        /// </summary>
        [Contracts.ContractAbbreviator]
        [CodeAnalysis.SuppressMessage("BriviNex.Annotations", "CX5001:ArgumentNullness", MessageId = "0#")]
        [AssertionMethod]
        [CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        [Obsolete("Always specify paramName with RequiresNotNull.")]
        [CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters")]
        [CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2208:InstantiateArgumentExceptionsCorrectly")]
        public static void RequiresNotNull([Contracts.ValidatedNotNull, AssertionCondition(AssertionConditionType.IS_NOT_NULL)] object value)
        {
        }

        /// <summary>
        /// Preferred overload: paramName is marked InvokerParameterName, so the analyzer checks
        /// that it matches a real parameter of the caller, for example nameof(info).
        /// </summary>
        [Contracts.ContractAbbreviator]
        [CodeAnalysis.SuppressMessage("BriviNex.Annotations", "CX5001:ArgumentNullness", MessageId = "0#")]
        [AssertionMethod]
        [CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        [CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters")]
        [CodeAnalysis.SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires", MessageId = "1#")]
        public static void RequiresNotNull([Contracts.ValidatedNotNull, AssertionCondition(AssertionConditionType.IS_NOT_NULL)] object value,
            [NotNull, InvokerParameterName, LocalizationRequired(false)] string paramName)
        {
        }

        /// <summary>
        /// The same null assertion for object state rather than an argument; it is obsolete because
        /// it carries no explanatory message.
        /// </summary>
        [Contracts.ContractAbbreviator]
        [CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2208:InstantiateArgumentExceptionsCorrectly")]

        [AssertionMethod]
        [CodeAnalysis.SuppressMessage("BriviNex.Annotations", "CX5001:ArgumentNullness", MessageId = "0#")]
        [Obsolete("Always specify message with RequiresNotNullState.")]
        [CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters")]
        [CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public static void RequiresNotNullState([Contracts.ValidatedNotNull, AssertionCondition(AssertionConditionType.IS_NOT_NULL)] object value)
        {
        }

        /// <summary>
        /// Unlike the paramName overload, message is marked LocalizationRequired, since it is text
        /// for people to read rather than an identifier.
        /// </summary>
        [Contracts.ContractAbbreviator]
        [AssertionMethod]
        [CodeAnalysis.SuppressMessage("BriviNex.Annotations", "CX5001:ArgumentNullness", MessageId = "0#")]
        [CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        [CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters")]
        [CodeAnalysis.SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires", MessageId = "1#")]
        public static void RequiresNotNullState([Contracts.ValidatedNotNull, AssertionCondition(AssertionConditionType.IS_NOT_NULL)] object value,
            [NotNull, LocalizationRequired] string message)
        {
        }

        #endregion
    }
}
