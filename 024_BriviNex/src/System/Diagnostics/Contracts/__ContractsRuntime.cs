#if CONTRACTS_FULL
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using JetBrains.Annotations;

#pragma warning disable 1570 // SuppressMessage XML comment is invalid

namespace System.Diagnostics.Contracts
{
    /// <summary>
    /// Undocumented class used by compiler.
    /// </summary>
    // ReSharper disable once InconsistentNaming
    static class __ContractsRuntime
    {
        /// <summary>
        /// Undocumented method used by compiler.
        /// </summary>
        [DebuggerNonUserCode, ReliabilityContract(Consistency.WillNotCorruptState, Cer.MayFail)]
        internal static void Requires<TException>(bool condition, string msg, string conditionTxt)
            where TException : Exception
        {
            if (!condition)
            {
                string displayMessage =
                    System.Runtime.CompilerServices.ContractHelper.RaiseContractFailedEvent(
                        ContractFailureKind.Precondition, msg, conditionTxt, null);

                // The following code executes only if the contract rewriter failed to supply a mechanism to throw an exception.

                Exception exception = null;

                // First, scan all candidate constructors with two strings and let them decide which one of them is appropriate.
                var constructorInfo = typeof(TException).GetConstructor(new[] { typeof(string), typeof(string) });
                if (constructorInfo != null)
                {
                    if (constructorInfo.GetParameters()[0].Name == "paramName")
                        exception = constructorInfo.Invoke(new object[] { /* paramName */ msg, /* message */ displayMessage }) as Exception;
                    else
                        exception = constructorInfo.Invoke(new object[] { /* message */ displayMessage, /* paramName */ msg }) as Exception;
                }
                else
                {
                    // Scan only constructors with a single string, then.
                    constructorInfo = typeof(TException).GetConstructor(new[] { typeof(string) });
                    if (constructorInfo != null)
                        exception = constructorInfo.Invoke(new object[] { /* message */ displayMessage }) as Exception;
                }

                if (exception != null)
                    throw exception;

                throw new ArgumentException(displayMessage, msg);
            }
        }
    }
}
#endif

#pragma warning restore 1570
