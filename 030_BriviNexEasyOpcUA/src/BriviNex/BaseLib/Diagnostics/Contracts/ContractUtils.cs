namespace BriviNex.BaseLib.Diagnostics.Contracts
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Diagnostics.Contracts;

    using JetBrains.Annotations;

    #region Public Types - Generic

    #region ContractUtils Class

    /// <summary>
    /// Utilities of <a href="http://msdn.microsoft.com/en-us/library/dd264808.aspx">Microsoft Code Contracts</a>.
    /// </summary>
    [SuppressMessage("BriviNex.Documentation", "CX5302:NamespaceDocClassForNonPublic")]
    internal static class ContractUtils
    {
        #region Public Constants

        /// <summary>
        /// Name of <see href="http://referencesource.microsoft.com/#mscorlib/system/diagnostics/contracts/contract.cs,3b31aca5d3041f3c"/> class.
        /// </summary>
        /// <remarks>
        /// Unfortunately, type names used by Microsoft code contracts are not fully available in public signatures.
        /// </remarks>
        public const string ContractExceptionTypeName = "ContractException";

        /// <summary>
        /// Full name of
        /// <see href="http://referencesource.microsoft.com/#mscorlib/system/diagnostics/contracts/contract.cs,3b31aca5d3041f3c"/> class.
        /// </summary>
        /// <remarks>
        /// Unfortunately, type names used by Microsoft code contracts are not fully available in public signatures.
        /// In IL code, they get a "+" instead of ".".
        /// </remarks>
        public const string ContractExceptionTypeFullName = "System.Diagnostics.Contracts.__ContractsRuntime+ContractException";

        #endregion

        #region Public Methods

        /// <summary>
        /// Specifies that the result of calling the enclosing method is not <see langword="null"/>.
        /// </summary>
        /// <typeparam name="T">Type of the result.</typeparam>
        [ContractAbbreviator]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public static void EnsuresNotNullResult<T>()
        {
            // Because the method is a contract abbreviator, this postcondition is copied into each
            // method that calls it, so the check applies to that caller's result and not to this
            // empty method.
            Contract.Ensures(Contract.Result<T>() != null);
        }

        #endregion

        #region Public Methods - RequiresNotNull

        /// <summary>
        /// Specifies that the value of parameter must not be <see langword="null"/>.
        /// </summary>
        /// <param name="value">The value.</param>
        [Obsolete("Always specify paramName with RequiresNotNull.")]
        [ContractAbbreviator]
        [AssertionMethod]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        [SuppressMessage("Microsoft.Usage", "CA2208:InstantiateArgumentExceptionsCorrectly")]
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters")]
        [SuppressMessage("BriviNex.Annotations", "CX5001:ArgumentNullness", MessageId = "0#")]
        public static void RequiresNotNull([ValidatedNotNull, AssertionCondition(AssertionConditionType.IS_NOT_NULL)]
            object value)
        {
            // The check is inlined at the call site and raises ArgumentNullException with no
            // parameter name. That is why this overload is obsolete in favor of the one taking
            // paramName.
            Contract.Requires<ArgumentNullException>(value != null);
        }

        /// <summary>
        /// Specifies that the value of parameter must not be <see langword="null"/>.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="paramName">The name of the parameter.</param>
        [ContractAbbreviator]
        [AssertionMethod]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters")]
        [SuppressMessage("BriviNex.Annotations", "CX5001:ArgumentNullness", MessageId = "0#")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires", MessageId = "1#")]
        public static void RequiresNotNull([ValidatedNotNull, AssertionCondition(AssertionConditionType.IS_NOT_NULL)]
            object value,
            [InvokerParameterName, LocalizationRequired(false), NotNull]
            string paramName)
        {
            // The paramName given here becomes the user message of the ArgumentNullException. It
            // is not checked against the caller's real parameters, so a renamed parameter needs
            // this string updated by hand.
            Contract.Requires<ArgumentNullException>(value != null, paramName);
        }

        #endregion

        #region Public Methods - RequiresNotNullState

        /// <summary>
        /// Specifies that the value corresponds to certain program state
        /// and therefore must not be <see langword="null"/>.
        /// </summary>
        /// <param name="value">The value.</param>
        [Obsolete("Always specify message with RequiresNotNullState.")]
        [ContractAbbreviator]
        [AssertionMethod]
        [SuppressMessage("Microsoft.Usage", "CA2208:InstantiateArgumentExceptionsCorrectly")]
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters")]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        [SuppressMessage("BriviNex.Annotations", "CX5001:ArgumentNullness", MessageId = "0#")]
        public static void RequiresNotNullState([ValidatedNotNull, AssertionCondition(AssertionConditionType.IS_NOT_NULL)]
            object value)
        {
            // InvalidOperationException rather than ArgumentNullException is used because a null
            // here means the object's state is wrong, not that an argument is bad.
            Contract.Requires<InvalidOperationException>(value != null);
        }

        /// <summary>
        /// Specifies that the value corresponds to certain program state and therefore must not be <see langword="null"/>.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="message">The message.</param>
        [ContractAbbreviator]
        [AssertionMethod]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters")]
        [SuppressMessage("BriviNex.Annotations", "CX5001:ArgumentNullness", MessageId = "0#")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires", MessageId = "1#")]
        public static void RequiresNotNullState([ValidatedNotNull, AssertionCondition(AssertionConditionType.IS_NOT_NULL)]
            object value,
            [LocalizationRequired, NotNull]
            string message)
        {
            // The message is marked as needing localization, unlike paramName, because it is shown
            // to users rather than naming an identifier.
            Contract.Requires<InvalidOperationException>(value != null, message);
        }

        #endregion
    }

    #endregion

    #endregion
}
