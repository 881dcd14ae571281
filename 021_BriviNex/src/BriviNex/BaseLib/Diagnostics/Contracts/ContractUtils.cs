using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;

using JetBrains.Annotations;

namespace BriviNex.BaseLib.Diagnostics.Contracts
{
    /// <summary>
    /// Declared internal with its suppression, so no namespace documentation class is needed for
    /// it.
    /// </summary>
    [SuppressMessage("BriviNex.Documentation", "CX5302:NamespaceDocClassForNonPublic")]
    internal static class ContractUtils
    {
        public const string ContractExceptionTypeName = "ContractException";
        /// <summary>
        /// Full name of the nested exception type that Code Contracts rewriting puts into each
        /// assembly, so callers can match it by name across assemblies.
        /// </summary>
        public const string ContractExceptionTypeFullName = "System.Diagnostics.Contracts.__ContractsRuntime+ContractException";

        #region Custom verification methods

        /// <summary>
        /// Verifies that the specified parameter is not <b>null</b>, raising an <see cref="ArgumentNullException"/> if it is.
        /// The name of the parameter is used in the exception message.
        /// </summary>
        /// <param name="value">The parameter value to check.</param>
        [ContractAbbreviator]
        [AssertionMethod]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters")]
        [SuppressMessage("Microsoft.Usage", "CA2208:InstantiateArgumentExceptionsCorrectly")]
        [SuppressMessage("BriviNex.Annotations", "CX5001:ArgumentNullness", MessageId = "0#")]
        [Obsolete("Always specify paramName with RequiresNotNull.")]
        public static void RequiresNotNull([ValidatedNotNull, AssertionCondition(AssertionConditionType.IS_NOT_NULL)] object value)
        {
            // Passing null as the parameter name leaves the exception with no name, which is why
            // this overload is obsolete.
            Contract.Requires<ArgumentNullException>(value != null, null, "value != null");
        }

        /// <summary>
        /// Verifies that the specified parameter is not <b>null</b>, raising an <see cref="ArgumentNullException"/> if it is.
        /// The specified name of the parameter is used in the exception message.
        /// </summary>
        /// <param name="value">The parameter value to check.</param>
        /// <param name="paramName">The parameter name to use in the exception message.</param>
        [ContractAbbreviator]
        [AssertionMethod]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires", MessageId = "1#")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters")]
        [SuppressMessage("BriviNex.Annotations", "CX5001:ArgumentNullness", MessageId = "0#")]
        public static void RequiresNotNull([ValidatedNotNull, AssertionCondition(AssertionConditionType.IS_NOT_NULL)] object value, [NotNull] [LocalizationRequired(false), InvokerParameterName] string paramName)
        {
            // paramName goes into the exception as the offending parameter; InvokerParameterName
            // lets tools check that it matches a real parameter of the caller.
            Contract.Requires<ArgumentNullException>(value != null, paramName, "value != null");
        }

        /// <summary>
        /// Verifies that an internal state or an internal result is not <b>null</b>, i.e. it is not <b>null</b>,
        /// raising an <see cref="InvalidOperationException"/> if it is.
        /// No message is used in the exception.
        /// </summary>
        /// <param name="value">The value to check.</param>
        [ContractAbbreviator]
        [AssertionMethod]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters")]
        [SuppressMessage("Microsoft.Usage", "CA2208:InstantiateArgumentExceptionsCorrectly")]
        [SuppressMessage("BriviNex.Annotations", "CX5001:ArgumentNullness", MessageId = "0#")]
        [Obsolete("Always specify message with RequiresNotNullState.")]
        public static void RequiresNotNullState([ValidatedNotNull, AssertionCondition(AssertionConditionType.IS_NOT_NULL)] object value)
        {
            // State checks throw InvalidOperationException rather than an argument exception,
            // since the null comes from internal state and not from a caller's argument.
            Contract.Requires<InvalidOperationException>(value != null, null, "value != null");
        }

        /// <summary>
        /// Verifies that an internal state or an internal result is not <b>null</b>, i.e. it is not <b>null</b>,
        /// raising an <see cref="InvalidOperationException"/> if it is.
        /// The specified error message is used in the exception.
        /// </summary>
        /// <param name="value">The value to check.</param>
        /// <param name="message">The error message to use.</param>
        [ContractAbbreviator]
        [AssertionMethod]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters")]
        [SuppressMessage("BriviNex.Annotations", "CX5001:ArgumentNullness", MessageId = "0#")]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires", MessageId = "1#")]
        public static void RequiresNotNullState([ValidatedNotNull, AssertionCondition(AssertionConditionType.IS_NOT_NULL)] object value, [LocalizationRequired(true), NotNull] string message)
        {
            // The message here is user-facing and may be localized, unlike the parameter name in
            // RequiresNotNull.
            Contract.Requires<InvalidOperationException>(value != null, message, "value != null");
        }
        #endregion // Custom verification methods
    }
}
