using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Diagnostics.Contracts
{
    /// <summary>
    /// Provides various contract utilities.
    /// </summary>
    [SuppressMessage("BriviNex.Documentation", "CX5302:NamespaceDocClassForNonPublic",
         Justification = "Namespace is documented in a public class.")]
    static class ContractUtils
    {
        /// <summary>
        /// The type name of the undocumented __ContractsRuntime.ContractException class.
        /// </summary>
        public const string ContractExceptionTypeName = "ContractException";

        /// <summary>
        /// The name of the undocumented __ContractsRuntime.ContractException class.
        /// </summary>
        public const string ContractExceptionTypeFullName = "System.Diagnostics.Contracts.__ContractsRuntime+" + ContractExceptionTypeName;

        /// <summary>
        /// The function guarantees that a non-null result will be returned.
        /// </summary>
        [ContractAbbreviator]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode",
            Justification = "False positive.")]
        public static void EnsuresNotNullResult<T>()
        {
            // Inside a contract abbreviator the postcondition is inlined into each caller, so it
            // constrains the caller's own result of type T rather than this void method.
            Contract.Ensures(Contract.Result<T>() != null);
        }

        /// <summary>
        /// The method declares that the object is not-<see langword="null"/>, and throws an exception if it is.
        /// </summary>
        /// <param name="value">The object whose non-<see langword="null"/> condition is being tested.</param>
        /// <remarks>
        /// Use this method when you don't know how to determine the name of the parameter being tested.
        /// For example, if you need to validate a method that could be call-bound,
        /// so that the value could come from any number of actual parameters.
        /// Otherwise, use an overload that accepts "message" or "paramName" explicitly.
        /// </remarks>
        [ContractAbbreviator]
        [AssertionMethod]
        [SuppressMessage("BriviNex.Annotations", "CX5001:ArgumentNullness", MessageId = "0#",
             Justification = "Work-around for the fact that the argument may be null at run-time in runtime contract code mode.")]
        [Obsolete("Always specify paramName with RequiresNotNull.")]
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters",
            Justification = "Work-around for tooling missing on the obsolete method.")]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode",
            Justification = "False positive.")]
        [SuppressMessage("Microsoft.Usage", "CA2208:InstantiateArgumentExceptionsCorrectly",
            Justification = "The call site selects the overload that uses the automatic exception string.")]
        public static void RequiresNotNull([AssertionCondition(AssertionConditionType.IS_NOT_NULL)] [ValidatedNotNull] object value)
        {
            // With runtime contract checking on, a null value throws ArgumentNullException. The
            // message comes from the contract runtime because no parameter name is available here.
            Contract.Requires<ArgumentNullException>(value != null);
        }

        /// <summary>
        /// The method declares that the object is not-<see langword="null"/>, and throws an exception if it is.
        /// </summary>
        /// <param name="value">The object whose non-<see langword="null"/> condition is being tested.</param>
        /// <param name="paramName">
        /// The name of the parameter being tested, to be included as a part of the exception.
        /// </param>
        [ContractAbbreviator]
        [AssertionMethod]
        [SuppressMessage("BriviNex.Annotations", "CX5001:ArgumentNullness", MessageId = "0#",
             Justification = "Work-around for the fact that the argument may be null at run-time in runtime contract code mode.")]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires", MessageId = "1#",
             Justification = "The body of contract abbreviator will be rewritten by reference by callers.")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly",
            Justification = "Parameter name 'paramName' matches the name of the parameter in a corresponding exception message..")]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode",
            Justification = "False positive.")]
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters",
            Justification = "Parameter 'value' is useful in contract analysis.")]
        public static void RequiresNotNull([AssertionCondition(AssertionConditionType.IS_NOT_NULL)]
                                               [ValidatedNotNull]
                                               object value,
                                           [NotNull] [LocalizationRequired(false)] [InvokerParameterName]
                                               string paramName)
        {
            // The contract rewriter inlines this into the caller, so paramName must be the
            // caller's own parameter name. It becomes the message argument of the thrown
            // ArgumentNullException.
            Contract.Requires<ArgumentNullException>(value != null, paramName);
        }

        /// <summary>
        /// The method declares that the object is not-<see langword="null"/>, and throws an exception if it is.
        /// </summary>
        /// <param name="value">The object whose non-<see langword="null"/> condition is being tested.</param>
        /// <remarks>
        /// Use this method when you don't know how to determine the name of the parameter being tested.
        /// For example, if you need to validate a method that could be call-bound,
        /// so that the value could come from any number of actual parameters.
        /// Otherwise, use an overload that accepts "message" or "paramName" explicitly.
        /// </remarks>
        [ContractAbbreviator]
        [AssertionMethod]
        [SuppressMessage("BriviNex.Annotations", "CX5001:ArgumentNullness", MessageId = "0#",
             Justification = "Work-around for the fact that the argument may be null at run-time in runtime contract code mode.")]
        [Obsolete("Always specify message with RequiresNotNullState.")]
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters",
            Justification = "Work-around for tooling missing on the obsolete method.")]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode",
            Justification = "False positive.")]
        [SuppressMessage("Microsoft.Usage", "CA2208:InstantiateArgumentExceptionsCorrectly",
             Justification = "The call site selects the overload that uses the automatic exception string.")]
        public static void RequiresNotNullState([AssertionCondition(AssertionConditionType.IS_NOT_NULL)]
                                                    [ValidatedNotNull]
                                                    object value)
        {
            // A null value is reported as InvalidOperationException, not ArgumentNullException,
            // because it signals bad object state rather than a bad argument. No message is
            // supplied, so the runtime text is used.
            Contract.Requires<InvalidOperationException>(value != null);
        }

        /// <summary>
        /// The method declares that the object is not-<see langword="null"/>,
        /// and throws an exception if it is.
        /// </summary>
        /// <param name="value">The object whose non-<see langword="null"/> condition is being tested.</param>
        /// <param name="message">The message to describe why the value should be valid.</param>
        [ContractAbbreviator]
        [AssertionMethod]
        [SuppressMessage("BriviNex.Annotations", "CX5001:ArgumentNullness", MessageId = "0#",
             Justification = "Work-around for the fact that the argument may be null at run-time in runtime contract code mode.")]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires", MessageId = "1#",
             Justification = "The body of contract abbreviator will be rewritten by reference by callers.")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly",
             Justification = "Parameter name 'message' matches the name of the parameter in a corresponding exception message.")]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode",
            Justification = "False positive.")]
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters",
            Justification = "Parameter 'value' is useful in contract analysis.")]
        public static void RequiresNotNullState([AssertionCondition(AssertionConditionType.IS_NOT_NULL)]
                                                    [ValidatedNotNull]
                                                    object value,
                                                [NotNull] [LocalizationRequired(true)] string message)
        {
            // Use this overload for state checks. The message is localizable, unlike paramName in
            // RequiresNotNull, and is passed through as the exception message.
            Contract.Requires<InvalidOperationException>(value != null, message);
        }
    }
}
