using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.EasyOpc.UA;

namespace BriviNex.BaseLib.Contracts
{
    /// <summary>
    /// Provides utility Contract preconditions, postconditions and invariants.
    /// </summary>
    static class ContractUtils
    {
        /// <summary>
        /// Name of internal ContractException class as it appears in a stack trace.
        /// </summary>
        public const string ContractExceptionTypeName = "ContractException";
        /// <summary>
        /// Full name of internal ContractException class as it appears in a stack trace.
        /// </summary>
        public const string ContractExceptionTypeFullName = "System.Diagnostics.Contracts.__ContractsRuntime+ContractException";


        /// <summary>Throws <see cref="ArgumentNullException"/> when <paramref name="value"/> is null.</summary>
        /// <param name="value">The value.</param>
        /// <remarks>
        /// Note that although instead of passing a constant string ("value"), a call to a C# extension <c>nameof()</c>
        /// could be used, we intentionally avoid using any references to assemblies that are not
        /// accessible to .NET Framework 4.0.
        /// </remarks>
        [AssertionMethod]
        [ContractAbbreviator]
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters")]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Utility function")]
        [SuppressMessage("Microsoft.Usage", "CA2208:InstantiateArgumentExceptionsCorrectly")]
        [Obsolete("Always specify paramName with RequiresNotNull.")]
        public static void RequiresNotNull([AssertionCondition(AssertionConditionType.IS_NOT_NULL), ValidatedNotNull]
            object value)
        {
            // Contract provider doesn't report paramName parameter here, and we cannot pass a new ArgumentNullException() because the Contract cannot define an exception type.
            Contract.Requires<ArgumentNullException>(value != null, null, "value != null");
        }

        /// <summary>Throws <see cref="ArgumentNullException"/> when <paramref name="value"/> is null.</summary>
        /// <param name="value">The value.</param>
        /// <param name="paramName">The name of the parameter that is tested for null.</param>
        /// <exception cref="ArgumentNullException"><paramref name="value"/> is null.</exception>
        /// <remarks>
        /// Note that although instead of passing a constant string (e.g. "value") as <paramref name="paramName"/>,
        /// a call to a C# extension <c>nameof()</c> could be used, we intentionally avoid using any references to assemblies that are not
        /// accessible to .NET Framework 4.0.
        /// </remarks>
        [AssertionMethod]
        [ContractAbbreviator]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "param",
            Justification = "Well, it really is parameter")]
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters")]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Utility function")]
        public static void RequiresNotNull([AssertionCondition(AssertionConditionType.IS_NOT_NULL), ValidatedNotNull]
            object value,
            [NotNull, LocalizationRequired(false), InvokerParameterName] string paramName)
        {
            // Contract.Requires<TException> is only honoured when the contract rewriter runs, so a
            // null value throws ArgumentNullException with paramName as its message text, not as
            // its ParamName property.
            Contract.Requires<ArgumentNullException>(value != null, paramName, "value != null");
        }

        /// <summary>Throws <see cref="InvalidOperationException"/> when <paramref name="value"/> is null.</summary>
        /// <param name="value">The value.</param>
        /// <remarks>
        /// Note that unlike <see cref="RequiresNotNull(object)" />, this method must be used without any parameter.
        /// It is obsolete, because we do not want to use it in our own code.
        /// </remarks>
        [AssertionMethod]
        [ContractAbbreviator]
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters")]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Utility function")]
        [SuppressMessage("Microsoft.Usage", "CA2208:InstantiateArgumentExceptionsCorrectly")]
        [Obsolete("Always specify message with RequiresNotNullState.")]
        public static void RequiresNotNullState([AssertionCondition(AssertionConditionType.IS_NOT_NULL), ValidatedNotNull]
            object value)
        {
            // No message is passed here, so a failure carries only the condition text "value !=
            // null", which tells the caller nothing about which state was missing.
            Contract.Requires<InvalidOperationException>(value != null, null, "value != null");
        }

        /// <summary>Throws <see cref="InvalidOperationException"/> when <paramref name="value"/> is null.</summary>
        /// <param name="value">The value.</param>
        /// <param name="message">Message that will be passed to the exception.</param>
        /// <exception cref="InvalidOperationException">
        /// Refers to (read-only) state, therefore the exception is not the argument exception.
        /// </exception>
        [AssertionMethod]
        [ContractAbbreviator]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "System.String.",
            Justification = "Doesn't detect issues in xml comments.")]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Utility function")]
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters")]
        public static void RequiresNotNullState([AssertionCondition(AssertionConditionType.IS_NOT_NULL), ValidatedNotNull]
            object value,
            [NotNull, LocalizationRequired(true)] string message)
        {
            // InvalidOperationException is used instead of an argument exception because the null
            // value is object state that the caller reads, not an argument the caller supplied.
            Contract.Requires<InvalidOperationException>(value != null, message, "value != null");
        }
    }
}
