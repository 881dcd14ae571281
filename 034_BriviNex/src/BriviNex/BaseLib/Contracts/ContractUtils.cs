/*
 * Provides not-null precondition helpers that each forward a single check to the three-argument
 * Contract.Requires, passing the condition, a user string and the literal source text "value !=
 * null". RequiresNotNull is for arguments and names ArgumentNullException as the exception type.
 * RequiresNotNullState is for object state and names InvalidOperationException. The overloads that
 * take only the value pass null for the user string and are marked obsolete.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using Diag = System.Diagnostics;

// ReSharper disable once CheckNamespace
namespace BriviNex.BaseLib.Contracts
{

#pragma warning disable 1591
internal static partial class ContractUtils
// ReSharper restore InconsistentNaming
{
    /// <summary>
    /// Short name of a contract exception type; the full name below nests it under
    /// __ContractsRuntime, with "+" as the CLR separator for nested types.
    /// </summary>
    public const string ContractExceptionTypeName = "ContractException";
    public const string ContractExceptionTypeFullName = "System.Diagnostics.Contracts.__ContractsRuntime+ContractException";

    #region Requires

    /// <summary>
    /// Passes null instead of a parameter name; the Obsolete attribute makes every call a compiler
    /// warning.
    /// </summary>
    [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters")]
    [SuppressMessage("Microsoft.Usage", "CA2208:InstantiateArgumentExceptionsCorrectly")]
    [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    [ContractAbbreviator]
    [AssertionMethod]
    [Obsolete("Always specify paramName with RequiresNotNull.")]
    public static void RequiresNotNull([AssertionCondition(AssertionConditionType.IS_NOT_NULL), ValidatedNotNull] object value) =>
        Diag::Contracts.Contract.Requires<ArgumentNullException>(value != null, null, "value != null");

    /// <summary>
    /// The caller's paramName is passed as the user string; callers in these files supply
    /// nameof(argument) so renames stay in sync.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    [ContractAbbreviator]
    [AssertionMethod]
    [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters")]
    public static void RequiresNotNull(
        [AssertionCondition(AssertionConditionType.IS_NOT_NULL), ValidatedNotNull] object value,
        [NotNull, InvokerParameterName, LocalizationRequired(false)] string paramName) =>
            Diag::Contracts.Contract.Requires<ArgumentNullException>(value != null, paramName, "value != null");

    /// <summary>
    /// State check with no message; InvalidOperationException is the exception type, and calls
    /// produce an obsolete warning.
    /// </summary>
    [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters")]
    [SuppressMessage("Microsoft.Usage", "CA2208:InstantiateArgumentExceptionsCorrectly")]
    [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    [ContractAbbreviator]
    [AssertionMethod]
    [Obsolete("Always specify message with RequiresNotNullState.")]
    public static void RequiresNotNullState([AssertionCondition(AssertionConditionType.IS_NOT_NULL), ValidatedNotNull] object value) =>
        Diag::Contracts.Contract.Requires<InvalidOperationException>(value != null, null, "value != null");

    /// <summary>
    /// The message is passed as the user string, next to the fixed source text.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    [ContractAbbreviator]
    [AssertionMethod]
    [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters")]
    public static void RequiresNotNullState(
        [ValidatedNotNull, AssertionCondition(AssertionConditionType.IS_NOT_NULL)] object value,
        [NotNull, LocalizationRequired(true)] string message) =>
            Diag::Contracts.Contract.Requires<InvalidOperationException>(value != null, message, "value != null");

    #endregion
}
#pragma warning restore 1591
}
