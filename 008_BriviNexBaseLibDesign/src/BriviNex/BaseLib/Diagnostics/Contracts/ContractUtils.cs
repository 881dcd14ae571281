/*
 * Null-check helpers for Code Contracts. Every method is marked ContractAbbreviator, so the
 * Contract.Requires in its body is inserted at each call site and does not run as a separate call.
 * RequiresNotNull throws ArgumentNullException for null arguments. RequiresNotNullState throws
 * InvalidOperationException for a null value that reflects object state. Each has a one-argument
 * overload marked Obsolete, so callers get a warning unless they supply a parameter name or
 * message. The two constants name the ContractException type nested in the contracts runtime
 * class.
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
        public const string ContractExceptionTypeName = "ContractException";
        /// <summary>
        /// The '+' is the reflection separator for nested types, so the value is
        /// "System.Diagnostics.Contracts.__ContractsRuntime+ContractException".
        /// </summary>
        public const string ContractExceptionTypeFullName = "System.Diagnostics.Contracts.__ContractsRuntime+" + ContractExceptionTypeName;

        /// <summary>
        /// The body is empty, so this abbreviator adds no contract where it is called.
        /// </summary>
        [ContractAbbreviator]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public static void EnsuresNotNullResult<T>()
        {
        }

        /// <summary>
        /// Marked Obsolete so that calls which omit the parameter name compile with a warning. A
        /// null value throws ArgumentNullException.
        /// </summary>
        [ContractAbbreviator]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters")]
        [Obsolete("Always specify paramName with RequiresNotNull.")]
        [SuppressMessage("BriviNex.Annotations", "CX5001:ArgumentNullness", MessageId = "0#")]
        [SuppressMessage("Microsoft.Usage", "CA2208:InstantiateArgumentExceptionsCorrectly")]
        [AssertionMethod]
        public static void RequiresNotNull([AssertionCondition(AssertionConditionType.IS_NOT_NULL)][ValidatedNotNull] object value)
        {
            Contract.Requires<ArgumentNullException>(value != null); // Default "value" for ParamName is accepted.
        }

        [ContractAbbreviator]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters")]
        [SuppressMessage("BriviNex.Annotations", "CX5001:ArgumentNullness", MessageId = "0#")]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires", MessageId = "1#")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [AssertionMethod]
        public static void RequiresNotNull([AssertionCondition(AssertionConditionType.IS_NOT_NULL)][ValidatedNotNull] object value, [InvokerParameterName] [NotNull] [LocalizationRequired(false)] string paramName)
        {
            // paramName is passed as the string argument of Contract.Requires, so a failed check
            // is reported with that name rather than the default.
            Contract.Requires<ArgumentNullException>(value != null, paramName); // Explicit "value" for "paramName" must be given.
        }

        /// <summary>
        /// Same check as the one-argument RequiresNotNull, but a null value is treated as invalid
        /// object state and throws InvalidOperationException.
        /// </summary>
        [ContractAbbreviator]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters")]
        [Obsolete("Always specify message with RequiresNotNullState.")]
        [SuppressMessage("BriviNex.Annotations", "CX5001:ArgumentNullness", MessageId = "0#")]
        [SuppressMessage("Microsoft.Usage", "CA2208:InstantiateArgumentExceptionsCorrectly")]
        [AssertionMethod]
        public static void RequiresNotNullState([AssertionCondition(AssertionConditionType.IS_NOT_NULL)][ValidatedNotNull] object value)
        {
            Contract.Requires<InvalidOperationException>(value != null); // Default "value" for ParamName is accepted.
        }

        [ContractAbbreviator]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters")]
        [SuppressMessage("BriviNex.Annotations", "CX5001:ArgumentNullness", MessageId = "0#")]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires", MessageId = "1#")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [AssertionMethod]
        public static void RequiresNotNullState([AssertionCondition(AssertionConditionType.IS_NOT_NULL)][ValidatedNotNull] object value, [NotNull] [LocalizationRequired] string message)
        {
            // The caller's message accompanies the InvalidOperationException, which describes why
            // the state is invalid.
            Contract.Requires<InvalidOperationException>(value != null, message); // Explicit "value" for "message" must be given.
        }
    }
}
