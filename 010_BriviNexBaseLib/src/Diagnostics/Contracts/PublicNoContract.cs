using System;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Diagnostics.Contracts
{
    /// <summary>
    /// Argument checks for public members that do not declare a contract (such as overrides of
    /// framework methods), done in plain code.
    /// </summary>
    [CLSCompliant(true)]
    public static class PublicNoContract
    {
        /// <summary>
        /// Throws <see cref="ArgumentNullException"/> when the value is null.
        /// </summary>
        [AssertionMethod]
        public static void RequiresNotNull([ValidatedNotNull] [AssertionCondition(AssertionConditionType.IS_NOT_NULL)] object value,
            [NotNull] [InvokerParameterName] string paramName)
        {
            if (value == null)
                throw new ArgumentNullException(paramName);
        }
    } // PublicNoContract
}
