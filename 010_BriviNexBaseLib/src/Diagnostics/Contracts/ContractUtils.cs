/*
 * Shorthand null-check preconditions built on Code Contracts. Each method is a
 * ContractAbbreviator, so the contracts rewriter copies its Contract.Requires into the calling
 * method as that method's own precondition. The RequiresNotNull overloads raise
 * ArgumentNullException for arguments. The RequiresNotNullState overloads raise
 * InvalidOperationException for null object state. The overloads that take no name or message are
 * marked Obsolete, so every call to them produces a compiler warning.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;

#pragma warning disable 1591

namespace BriviNex.BaseLib.Diagnostics.Contracts
{

[SuppressMessage("BriviNex.Documentation", "CX5302:NamespaceDocClassForNonPublic")]
internal static class ContractUtils
{
    /// <summary>
    /// Short and full names of the ContractException type nested in __ContractsRuntime, held as
    /// strings rather than as a type reference.
    /// </summary>
    public const string ContractExceptionTypeName = "ContractException";
    public const string ContractExceptionTypeFullName = "System.Diagnostics.Contracts.__ContractsRuntime+ContractException";

    [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters")]
    [AssertionMethod]
    [SuppressMessage("BriviNex.Annotations", "CX5001:ArgumentNullness", MessageId = "0#")]
    [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    [SuppressMessage("Microsoft.Usage", "CA2208:InstantiateArgumentExceptionsCorrectly")]
    [ContractAbbreviator]
    // ReSharper disable UnusedParameter.Global
    [Obsolete("Always specify paramName with RequiresNotNull.")]
    public static void RequiresNotNull([ValidatedNotNull] [AssertionCondition(AssertionConditionType.IS_NOT_NULL)] // ReSharper restore UnusedParameter.Global
        object value)
    {
        // Requires<TException> depends on the contracts rewriter; with runtime checking on, a null
        // value throws ArgumentNullException.
        Contract.Requires<ArgumentNullException>(value != null);
    }

    [SuppressMessage("BriviNex.Annotations", "CX5001:ArgumentNullness", MessageId = "0#")]
    [AssertionMethod]
    [ContractAbbreviator]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters")]
    [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires", MessageId = "1#")]
    [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    // ReSharper disable UnusedParameter.Global
    public static void RequiresNotNull([ValidatedNotNull] [AssertionCondition(AssertionConditionType.IS_NOT_NULL)] // ReSharper restore UnusedParameter.Global
        object value, [NotNull] [LocalizationRequired(false)] [InvokerParameterName] string paramName)
    {
        Contract.Requires<ArgumentNullException>(value != null, paramName);
    }

    [SuppressMessage("Microsoft.Usage", "CA2208:InstantiateArgumentExceptionsCorrectly")]
    [AssertionMethod]
    [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    [SuppressMessage("BriviNex.Annotations", "CX5001:ArgumentNullness", MessageId = "0#")]
    [ContractAbbreviator]
    // ReSharper disable UnusedParameter.Global
    [Obsolete("Always specify message with RequiresNotNullState.")]
    [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters")]
    public static void RequiresNotNullState([ValidatedNotNull] [AssertionCondition(AssertionConditionType.IS_NOT_NULL)] // ReSharper restore UnusedParameter.Global
        object value)
    {
        // Same check as RequiresNotNull, but a null value is reported as
        // InvalidOperationException, for values that are not arguments of the caller.
        Contract.Requires<InvalidOperationException>(value != null);
    }

    [ContractAbbreviator]
    [AssertionMethod]
    [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires", MessageId = "1#")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters")]
    [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    [SuppressMessage("BriviNex.Annotations", "CX5001:ArgumentNullness", MessageId = "0#")]
    // ReSharper disable UnusedParameter.Global
    public static void RequiresNotNullState([ValidatedNotNull] [AssertionCondition(AssertionConditionType.IS_NOT_NULL)] // ReSharper restore UnusedParameter.Global
        object value, [NotNull] [LocalizationRequired] string message)
    {
        Contract.Requires<InvalidOperationException>(value != null, message);
    }
}

}

#pragma warning restore 1591
