/*
 * Code Contracts contract class for _OperationResult. DiagnosticsSummary and ErrorMessageBrief are
 * pure getters that must return a non-null string. Every other member stays abstract and carries
 * no contract.
 */
using System;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using PureAttribute = System.Diagnostics.Contracts.PureAttribute;
using BriviNex.BaseLib.Diagnostics.Contracts;

namespace BriviNex.BaseLib.OperationModel
{
    [ContractClassFor(typeof(_OperationResult))]
    internal abstract class _OperationResultContract : _OperationResult
    {
        #region Implementation of _OperationResult

        public abstract string DisplayString { get; }

        public abstract ExceptionCollection Diagnostics { get; set; }

        public abstract int DiagnosticsCount { get; }

        public string DiagnosticsSummary
        {
            // Pure here resolves to the Code Contracts attribute through the alias in the using
            // list, not to the JetBrains attribute of the same name.
            [Pure]
            get
            {
                ContractUtils.EnsuresNotNullResult<string>();
                return default(string);
            }
        }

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

        public abstract object State { get; set; }

        public abstract bool Succeeded { get; }

        public abstract void ThrowIfFailed();

        #endregion

        #region Implementation of _OperationResult

        /// <summary>
        /// Forwards to Object.GetType, because inside this explicit implementation the call cannot
        /// bind back to the interface member.
        /// </summary>
        Type _OperationResult.GetType()
        {
            return this.GetType();
        }

        #endregion
    }
}
