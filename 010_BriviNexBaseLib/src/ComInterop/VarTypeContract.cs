/*
 * Code Contracts class for _VarType. It requires StandardName never to return null, lets the
 * InternalValue and NumericalValue setters accept only values that VarType.IsValidTypeValue
 * approves (else ArgumentOutOfRangeException), and lets MakeArrayType run only on a non-array type
 * and never return null.
 */
using System;
using System.Diagnostics.Contracts;
using BriviNex.BaseLib.Diagnostics.Contracts;

namespace BriviNex.BaseLib.ComInterop
{
    [ContractClassFor(typeof(_VarType))]
    internal abstract class VarTypeContract : _VarType
    {
        /// <summary>
        /// This is implemented explicitly so that it does not hide object.GetType, to which it
        /// forwards.
        /// </summary>
        Type _VarType.GetType()
        {
            return GetType();
        }

        public abstract string DisplayString { get; }

        public string StandardName
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<string>();
                return null;
            }
            set { }
        }

        public VarTypes InternalValue
        {
            // The enum is cast to int so that both setters go through the same validity check.
            set { System.Diagnostics.Contracts.Contract.Requires<ArgumentOutOfRangeException>(VarType.IsValidTypeValue((int) value)); }
        }

        public abstract bool IsArray { get; }

        public abstract bool IsElementType { get; }

        public int NumericalValue
        {
            set { System.Diagnostics.Contracts.Contract.Requires<ArgumentOutOfRangeException>(VarType.IsValidTypeValue(value)); }
        }

        public abstract VarType GetElementType();

        public VarType MakeArrayType()
        {
            System.Diagnostics.Contracts.Contract.Requires<ArgumentException>(!IsArray);
            ContractUtils.EnsuresNotNullResult<VarType>();
            return null;
        }
    }
}
