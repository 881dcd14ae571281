/*
 * Code Contracts contract class for the _OperationEventArgs interface. Diagnostics,
 * DiagnosticsSummary and ErrorMessageBrief must return non-null values, and Diagnostics may not be
 * set to null. Members left abstract carry no contract.
 */
using System;
using System.Diagnostics.Contracts;
using BriviNex.BaseLib.Diagnostics.Contracts;

namespace BriviNex.BaseLib.OperationModel
{
    [ContractClassFor(typeof(_OperationEventArgs))]
    internal abstract class _OperationEventArgsContract : _OperationEventArgs
    {
        #region Implementation of _OperationEventArgs

        /// <summary>
        /// Diagnostic exceptions.
        /// </summary>
        public ExceptionCollection Diagnostics
        {
            [Pure]
            get
            {
                ContractUtils.EnsuresNotNullResult<ExceptionCollection>();
                // Bodies in a contract class only hold contract calls; this default return just
                // lets the getter compile.
                return default(ExceptionCollection);
            }

            set
            {
                // The setter body is only the precondition: implementations must reject a null
                // collection.
                ContractUtils.RequiresNotNull(value, "value");
            }
        }

        public string DiagnosticsSummary
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<string>();
                return default(string);
            }
        }

        public abstract int DiagnosticsCount { get; }

        public abstract int ErrorCode { get; set; }

        public abstract string ErrorMessage { get; set; }

        public string ErrorMessageBrief
        {
            [Pure]
            get
            {
                ContractUtils.EnsuresNotNullResult<string>();
                return default(string);
            }
        }

        public abstract Exception Exception { get; set; }

        public abstract string DisplayString { get; }

        public abstract bool Succeeded { get; }

        #endregion



        #region Implementation of _OperationEventArgs

        /// <summary>
        /// Explicit implementation of the interface's own GetType member. Inside it, this.GetType()
        /// binds to Object.GetType rather than back to itself, so it returns the runtime type
        /// without recursion.
        /// </summary>
        Type _OperationEventArgs.GetType()
        {
            return this.GetType();
        }

        #endregion
    }
}
