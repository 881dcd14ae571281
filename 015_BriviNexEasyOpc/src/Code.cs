using System;
using System.Diagnostics.Contracts;

namespace BriviNex.EasyOpc
{
    /// <summary>
    /// Precondition checks in the form the alarms-and-events classes call them (condition, parameter name, condition text).
    /// </summary>
    internal static class Code
    {
        public static void Requires<TException>(bool condition, string parameterName, string conditionText)
            where TException : Exception
        {
            Contract.Requires<TException>(condition, parameterName, conditionText);
        }
    } // Code
}
