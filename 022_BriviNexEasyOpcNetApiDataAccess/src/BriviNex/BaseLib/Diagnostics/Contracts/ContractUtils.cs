/*
 * Provides null-check preconditions built on Code Contracts. Argument checks report
 * ArgumentNullException and object-state checks report InvalidOperationException. Each method is a
 * contract abbreviator, so its single Requires call becomes a precondition of the method that
 * calls it, and analyzers treat the checked value as non-null afterwards. Each kind of check has
 * an obsolete one-argument overload beside one that takes a parameter name or a message. The two
 * constants hold the simple and full names of the contract exception type.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;

// ReSharper disable once CheckNamespace
namespace BriviNex.BaseLib.Diagnostics.Contracts
{
    // ReSharper disable ArgumentsStyleLiteral
    [SuppressMessage("BriviNex.Documentation", "CX5302:NamespaceDocClassForNonPublic")]
    internal static class ContractUtils
    {
        /// <summary>
        /// Simple name of the nested contract exception type, without its declaring type.
        /// </summary>
        public const string ContractExceptionTypeName = "ContractException";

        /// <summary>
        /// Full name in the form reflection reports, where '+' separates the nested type from its
        /// declaring type.
        /// </summary>
        public const string ContractExceptionTypeFullName = "System.Diagnostics.Contracts.__ContractsRuntime+ContractException";

        /// <summary>
        /// The Obsolete attribute turns each call into a compiler warning that points to the
        /// overload taking paramName.
        /// </summary>
        [ContractAbbreviator]
        [AssertionMethod]
        [Obsolete("Always specify paramName with RequiresNotNull.")]
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters"),
           SuppressMessage("BriviNex.Annotations", "CX5001:ArgumentNullness", MessageId = "0#"),
           SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode"),
           SuppressMessage("Microsoft.Usage", "CA2208:InstantiateArgumentExceptionsCorrectly"),]
        public static void RequiresNotNull([ValidatedNotNull, AssertionCondition(AssertionConditionType.IS_NOT_NULL)]
            object value)
        {
            // A null value fails the precondition as ArgumentNullException, with no parameter name
            // or message attached.
            Contract.Requires<ArgumentNullException>(value != null);
        }

        [ContractAbbreviator]
        [AssertionMethod]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"),
           SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters"),
           SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode"),
           SuppressMessage("BriviNex.Annotations", "CX5001:ArgumentNullness", MessageId = "0#"),
           SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires", MessageId = "1#"),]
        public static void RequiresNotNull([ValidatedNotNull, AssertionCondition(AssertionConditionType.IS_NOT_NULL)]
            object value,
            // ReSharper disable once MethodOverloadWithOptionalParameter
            [NotNull, InvokerParameterName, LocalizationRequired(false)]
            string paramName)
        {
            // paramName is passed as the contract's user message, so it appears in the failure
            // report.
            Contract.Requires<ArgumentNullException>(value != null, paramName);
        }

        [ContractAbbreviator]
        [AssertionMethod]
        [Obsolete("Always specify message with RequiresNotNullState.")]
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters"),
           SuppressMessage("BriviNex.Annotations", "CX5001:ArgumentNullness", MessageId = "0#"),
           SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode"),
           SuppressMessage("Microsoft.Usage", "CA2208:InstantiateArgumentExceptionsCorrectly"),]
        public static void RequiresNotNullState([ValidatedNotNull, AssertionCondition(AssertionConditionType.IS_NOT_NULL)]
            object value)
        {
            // For state checks a null value fails as InvalidOperationException instead, because
            // the problem is the object's state rather than an argument.
            Contract.Requires<InvalidOperationException>(value != null);
        }

        [ContractAbbreviator]
        [AssertionMethod]
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters"),
           SuppressMessage("BriviNex.Annotations", "CX5001:ArgumentNullness", MessageId = "0#"),
           SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode"),
           SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"),
           SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires", MessageId = "1#"),
        ]
        public static void RequiresNotNullState([ValidatedNotNull, AssertionCondition(AssertionConditionType.IS_NOT_NULL)]
            object value,
            [NotNull, LocalizationRequired(true)]
            string message)
        {
            // The message is localizable text describing the bad state and is passed as the
            // contract's user message.
            Contract.Requires<InvalidOperationException>(value != null, message);
        }
    }
}
