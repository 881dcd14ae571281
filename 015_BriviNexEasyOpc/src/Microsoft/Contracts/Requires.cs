// Stands in for Requires of the Microsoft.Contracts library (argument checks), which no package registry serves.
using System;

namespace Microsoft.Contracts
{
    internal static class Requires
    {
        public static void ArgumentNotNull(object value, string parameterName)
        {
            if (value == null)
                throw new ArgumentNullException(parameterName);
        }

        public static void ArgumentCondition(bool condition, string parameterName, string conditionText)
        {
            if (!condition)
                throw new ArgumentException("Argument condition failed: " + conditionText, parameterName);
        }
    } // Requires
}
