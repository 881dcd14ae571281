/*
 * Checks a precondition at run time. When the condition is false, it raises the contract-failure
 * event and throws an exception of the requested type, built through reflection. The toolbox item
 * deserialization constructors call it with info != null.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;

namespace System.Diagnostics.Contracts
{
    internal static class __ContractsRuntime
    {
        /// <summary>
        /// DebuggerNonUserCode makes the debugger treat this method as non-user code.
        /// </summary>
        [DebuggerNonUserCode]
        [ReliabilityContract(Consistency.WillNotCorruptState, Cer.MayFail)]
        internal static void Requires<TException>(bool condition, string msg, string conditionTxt)
            where TException : Exception
        {
            if (!condition)
            {
                // The returned text becomes the message of the thrown exception.
                string displayMessage = ContractHelper.RaiseContractFailedEvent(ContractFailureKind.Precondition, msg, conditionTxt, null);

                Exception exception = null;

                ConstructorInfo ci = typeof(TException).GetConstructor(new Type[] { typeof(string), typeof(string) });
#pragma warning disable CA1062 // Validate arguments of public methods
                if (ci != null)
                {
                    // The parameter name decides the argument order. For example,
                    // ArgumentNullException(string paramName, string message) with msg "info" is
                    // called as ("info", displayMessage).
                    if (ci.GetParameters()[0].Name == "paramName")
                        // It is exception that takes (paramName, message), eg ArgumentOutOfRangeException(string paramName, string message)
                        exception = ci.Invoke(new object[] { msg, displayMessage }) as Exception;

                    else
                        // It is exception that takes (message, paramName), eg ArgumentException(string message, string paramName)
                        exception = ci.Invoke(new object[] { displayMessage, msg }) as Exception;
                }
                else
                {
                    // If there is no two-string constructor, the single-string message constructor
                    // is used, and msg is dropped.
                    ci = typeof(TException).GetConstructor(new Type[] { typeof(string) });
                    if (ci != null)
                        exception = ci.Invoke(new object[] { displayMessage }) as Exception;
                }
#pragma warning restore CA1062 // Validate arguments of public methods

                // If neither constructor exists, an ArgumentException is thrown instead, with msg
                // as its parameter name.
                if (exception == null)
                    throw new ArgumentException(displayMessage, msg);

                throw exception;
            }
        }
    }
}
