/*
 * Code Contracts contract class for _Parameters. StandardName's getter must return a non-null
 * string; DisplayString stays abstract and has no contract.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;

namespace BriviNex.BaseLib
{
    [ContractClassFor(typeof(_Parameters))]
    internal abstract class _ParametersContract : _Parameters
    {
        #region Implementation of _Parameters

        public string StandardName
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<string>();
                return default(string);
            }
            // The empty setter places no precondition on values assigned to StandardName.
            set { }
        }

        /// <summary>
        /// A complete string describing the object, useful for display purposes.
        /// </summary>
        public abstract string DisplayString { get;}

        #endregion


        #region Implementation of _Parameters

        Type _Parameters.GetType()
        {
            // Binds to Object.GetType and returns the runtime type.
            return GetType();
        }

        #endregion
    }
}
