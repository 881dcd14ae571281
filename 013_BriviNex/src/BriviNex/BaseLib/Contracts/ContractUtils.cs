using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Contracts
{
  // Use static methods on this class to state pre-, postconditions and class and loop invariants.
  [SuppressMessage("BriviNex.Documentation", "CX5302:NamespaceDocClassForNonPublic")]
  static class ContractUtils
  {
    #region Contract Exceptions

    /// <summary>
    /// Short and full type names of the exception thrown by the Code Contracts rewriter, which is
    /// generated per assembly and cannot be referenced by type, so it is matched by name.
    /// </summary>
    public const string ContractExceptionTypeName = "ContractException";
    public const string ContractExceptionTypeFullName = "System.Diagnostics.Contracts.__ContractsRuntime+ContractException";
    #endregion

    #region EnsuresNotNullResult
    /// <summary>
    /// If the method terminates normally, then it must return non-null value.
    /// </summary>
    /// <typeparam name="T">
    /// A reference type.
    /// </typeparam>
    [ContractAbbreviator]
    [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    public static void EnsuresNotNullResult<T>() where T : class
    {
    }
    #endregion

    #region Requires.*
    /// <summary>
    /// Requires that a value needed by a method is not null.
    /// </summary>
    /// <param name="value">
    /// The value being validated.
    /// </param>
    [AssertionMethod] // For ReSharper
    [ContractAbbreviator]
    [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    [SuppressMessage("Microsoft.Usage", "CA2208:InstantiateArgumentExceptionsCorrectly")]
    [SuppressMessage("BriviNex.Annotations", "CX5001:ArgumentNullness", MessageId = "0#")]
    [Obsolete("Always specify paramName with RequiresNotNull.")]
    [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters")]
    public static void RequiresNotNull([AssertionCondition(AssertionConditionType.IS_NOT_NULL), ValidatedNotNull] object value)
    {
    }

    /// <summary>
    /// Requires that an argument needed by a method is not null.
    /// </summary>
    /// <param name="value">
    /// The argument value being validated.
    /// </param>
    /// <param name="paramName">
    /// Name of the parameter whose <paramref name="value"/> is being validated.
    /// </param>
    /// <exception cref="ArgumentNullException">
    /// If <paramref name="value"/> is null.
    /// </exception>
    [AssertionMethod] // For ReSharper
    [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires", MessageId = "1#")]
    [ContractAbbreviator]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    [SuppressMessage("BriviNex.Annotations", "CX5001:ArgumentNullness", MessageId = "0#")]
    [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters")]
    public static void RequiresNotNull([ValidatedNotNull, AssertionCondition(AssertionConditionType.IS_NOT_NULL)] object value, [NotNull, InvokerParameterName, LocalizationRequired(false)] string paramName)
    {
      // With the contracts rewriter active, a null value throws ArgumentNullException with
      // paramName as its message text; ContractAbbreviator inlines this check into every caller.
      Contract.Requires<ArgumentNullException>(value != null, paramName);
    }
    #endregion

    #region Contract.RequiresNotNullState

    /// <summary>
    /// This overload and the unnamed RequiresNotNull have empty bodies, so they only annotate
    /// nullness for analysers and check nothing at run time.
    /// </summary>
    [Obsolete("Always specify message with RequiresNotNullState.")]
    [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters")]
    [SuppressMessage("Microsoft.Usage", "CA2208:InstantiateArgumentExceptionsCorrectly")]
    [SuppressMessage("BriviNex.Annotations", "CX5001:ArgumentNullness", MessageId = "0#")]
    [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    [AssertionMethod] // For ReSharper
    [ContractAbbreviator]
    public static void RequiresNotNullState([ValidatedNotNull, AssertionCondition(AssertionConditionType.IS_NOT_NULL)] object value)
    {
    }

    /// <summary>
    /// The message is marked localizable, unlike paramName in RequiresNotNull, as it is meant for
    /// readers rather than naming a parameter.
    /// </summary>
    [ContractAbbreviator]
    [AssertionMethod] // For ReSharper
    [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires", MessageId = "1#")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters")]
    [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    [SuppressMessage("BriviNex.Annotations", "CX5001:ArgumentNullness", MessageId = "0#")]
    public static void RequiresNotNullState(
        [ValidatedNotNull, AssertionCondition(AssertionConditionType.IS_NOT_NULL)] object value,
        [NotNull, LocalizationRequired(true)] string message)
    {
    }
    #endregion
  }
}
