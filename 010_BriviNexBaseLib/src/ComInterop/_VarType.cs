using System;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.ComInterop
{
    /// <summary>
    /// The COM interface of <see cref="VarType"/>.
    /// </summary>
    [ComVisible(true)]
    [Guid("5C4B0CB5-2E0B-4A4E-9F55-0E6B2D7F3A41")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ContractClass(typeof(VarTypeContract))]
    [CLSCompliant(true)]
    public interface _VarType
    {
        /// <summary>The display string of the data type.</summary>
        string DisplayString { get; }

        /// <summary>The standard (symbolic) name of the data type.</summary>
        string StandardName { get; set; }

        /// <summary>The enumerated value of the data type.</summary>
        VarTypes InternalValue { set; }

        /// <summary>Whether the data type is an array.</summary>
        bool IsArray { get; }

        /// <summary>Whether the data type can be an array element type.</summary>
        bool IsElementType { get; }

        /// <summary>The numerical value of the data type.</summary>
        int NumericalValue { set; }

        /// <summary>Returns the element type of an array type.</summary>
        [NotNull]
        VarType GetElementType();

        /// <summary>Returns the array type of the current type.</summary>
        [NotNull]
        VarType MakeArrayType();

        /// <summary>Returns the runtime type of the object.</summary>
        Type GetType();
    } // _VarType
}
