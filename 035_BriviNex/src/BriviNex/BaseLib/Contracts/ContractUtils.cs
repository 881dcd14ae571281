/*
 * Provides null-check helpers that name the exception type to raise if a value is null:
 * ArgumentNullException for arguments and InvalidOperationException for object state. Each helper
 * forwards to Contract.Requires with the condition, an optional parameter name or message, and the
 * condition's source text. The Contract.Requires shown in this assembly has an empty body, so as
 * compiled here these calls check nothing themselves. JetBrains and code-analysis attributes let
 * tools treat the value as non-null after each call.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Contracts
{
    internal static class ContractUtils
    {
        /// <summary>
        /// Short name of the contract exception type, usable where only the simple type name is
        /// available.
        /// </summary>
        public const string ContractExceptionTypeName = "ContractException";
        /// <summary>
        /// Reflection-style full name; the '+' marks ContractException as a type nested inside
        /// __ContractsRuntime.
        /// </summary>
        public const string ContractExceptionTypeFullName = "System.Diagnostics.Contracts.__ContractsRuntime+ContractException";

        /// <summary>
        /// ContractAbbreviator marks the body's contract calls to be inlined at each call site.
        /// ValidatedNotNull tells code analysis the argument counts as checked.
        /// </summary>
        [AssertionMethod]
        [ContractAbbreviator]
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "value", Justification = "Used by Code Contracts.")]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "For future use.")]
        [SuppressMessage("Microsoft.Usage", "CA2208:InstantiateArgumentExceptionsCorrectly", Justification = "There is no paramName.")]
        [Obsolete("Always specify paramName with RequiresNotNull.")]
        public static void RequiresNotNull([AssertionCondition(AssertionConditionType.IS_NOT_NULL), ValidatedNotNull] object value)
        {
            // Passes null as the user-supplied string, so no parameter name travels with the
            // failure. Use the two-argument overload instead.
            Contract.Requires<System.ArgumentNullException>(value != null, null, "value != null");
        }

        /// <summary>
        /// Callers pass the argument name, as in RequiresNotNull(attributeData, "attributeData").
        /// </summary>
        [AssertionMethod]
        [ContractAbbreviator]
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "value", Justification = "Used by Code Contracts.")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "param", Justification = "The correct one, it has to correspond to the name in System.Diagnostics.Contracts etc., which is what many people are already used to. The variants with param, e.g. 'Contract.Requires<ArgumentNullException>(args != null, \"args\")', are used by ReSharper (previously, JetBrains recommended param).")]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "For future use.")]
        public static void RequiresNotNull([AssertionCondition(AssertionConditionType.IS_NOT_NULL), ValidatedNotNull] object value, [NotNull, LocalizationRequired(false), InvokerParameterName] string paramName)
        {
            // The caller's paramName takes the user-string slot that the obsolete overload leaves
            // null.
            Contract.Requires<System.ArgumentNullException>(value != null, paramName, "value != null");
        }

        /// <summary>
        /// Same check for object state: a null here means the object is not ready, not that an
        /// argument is bad.
        /// </summary>
        [AssertionMethod]
        [ContractAbbreviator]
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "value", Justification = "Used by Code Contracts.")]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "For future use.")]
        [SuppressMessage("Microsoft.Usage", "CA2208:InstantiateArgumentExceptionsCorrectly", Justification = "There is no message.")]
        [Obsolete("Always specify message with RequiresNotNullState.")]
        public static void RequiresNotNullState([AssertionCondition(AssertionConditionType.IS_NOT_NULL), ValidatedNotNull] object value)
        {
            // InvalidOperationException reports bad object state rather than a bad argument.
            Contract.Requires<System.InvalidOperationException>(value != null, null, "value != null");
        }

        [AssertionMethod]
        [ContractAbbreviator]
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "value", Justification = "Used by Code Contracts.")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "param", Justification = "The correct one, it has to correspond to the name in System.Diagnostics.Contracts etc., which is what many people are already used to. The variants with param, e.g. 'Contract.Requires<ArgumentNullException>(args != null, \"args\")', are used by ReSharper (previously, JetBrains recommended param).")]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "For future use.")]
        public static void RequiresNotNullState([AssertionCondition(AssertionConditionType.IS_NOT_NULL), ValidatedNotNull] object value, [NotNull, LocalizationRequired(true)] string message)
        {
            // The message fills the slot that the argument variant uses for paramName.
            // LocalizationRequired(true) marks it as user-facing text.
            Contract.Requires<System.InvalidOperationException>(value != null, message, "value != null");
        }
    }
}
