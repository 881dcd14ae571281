using System;

using JetBrains.Annotations;


namespace BriviNex.BaseLib.Contracts
{
    /// <summary>
    /// Argument checks that hold without the Code Contracts rewriter.
    /// </summary>
    public static class Require
    {
        /// <summary>Throws <see cref="ArgumentNullException"/> when the value is null.</summary>
        [AssertionMethod]
        public static void NotNull([CanBeNull, AssertionCondition(AssertionConditionType.IS_NOT_NULL)] object value,
            [NotNull, InvokerParameterName] string paramName)
        {
            if (value == null)
                throw new ArgumentNullException(paramName);
        } // NotNull
    } // Require
} // BriviNex.BaseLib.Contracts
