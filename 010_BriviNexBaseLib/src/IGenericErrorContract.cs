/*
 * Code Contracts contract class for IGenericError: the getters for Code, CodeType and Message each
 * call ContractUtils.EnsuresNotNullResult, which marks null as not allowed for every
 * implementation, while InnerException states no requirement.
 */
#pragma warning disable 1591

using System;

namespace BriviNex.BaseLib
{
    // Contract classes for IGenericError.

    [System.Diagnostics.Contracts.ContractClassFor(typeof(IGenericError))]
    internal abstract class IGenericErrorContract : IGenericError
    {
        #region IGenericError Members

        public Enum Code
        {
            get
            {
                Diagnostics.Contracts.ContractUtils.EnsuresNotNullResult<Enum>();
                // Code Contracts carries only the ensures call above into implementations; this
                // return just lets the getter compile.
                return null;
            }
        }

        public Type CodeType
        {
            get
            {
                Diagnostics.Contracts.ContractUtils.EnsuresNotNullResult<Type>();
                return null;
            }
        }

        public Exception InnerException
        {
            // No ensures call here, so implementations may return null for InnerException.
            get { return null; }
        }

        public string Message
        {
            get
            {
                Diagnostics.Contracts.ContractUtils.EnsuresNotNullResult<string>();
                return null;
            }
        }

        #endregion
    }
}
