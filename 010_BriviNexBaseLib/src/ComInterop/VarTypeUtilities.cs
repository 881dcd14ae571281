#region Using directives

using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;

using JetBrains.Annotations;

using BriviNex.BaseLib.Diagnostics.Contracts;

#endregion

namespace BriviNex.BaseLib.ComInterop
{
/// <summary>
/// Utilities for the <see cref="VarType"/> class.
/// </summary>
[ComVisible(false)]
[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Var")]
public static class VarTypeUtilities
{
    /// <summary>
    /// Converts a <see cref="Type"/> <paramref name="type"/>  to a <see cref="VarType"/>.
    /// </summary>
    [NotNull]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Var")]
    [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public static VarType VarTypeFromType([NotNull] Type type)
    {
        ContractUtils.RequiresNotNull(type, "type");
        ContractUtils.EnsuresNotNullResult<VarType>();

        // An array maps its element type and then adds the array flag. For example, int[] gives I4
        // | 8192 = 8195. A jagged int[][] has int[] as its element, which is not a primitive, so
        // it gives Empty | 8192.
        if (type.IsArray)
        {
            // GetElementType is never null for an array type.
            Type elementType = type.GetElementType();
            VarType arrayAsVarType = VarTypeFromPrimitiveType(elementType);
            VarType returnValue = arrayAsVarType.MakeArrayType();
            Contract.Assert(returnValue != null);
            return returnValue;
        }

        // Various primitive types
        return VarTypeFromPrimitiveType(type);
    }

    /// <summary>
    /// Converts a <see cref="Type"/> <paramref name="type"/>  to a <see cref="VarType"/>, or
    /// returns an empty <see cref="VarType"/> if there is no corresponding data type.
    /// </summary>
    /// <param name="type">The type.</param>
    [NotNull]
    private static VarType VarTypeFromPrimitiveType([NotNull] Type type)
    {
        ContractUtils.RequiresNotNull(type, "type");
        ContractUtils.EnsuresNotNullResult<VarType>();

        // All those types that are easy to map between .NET and COM...
        if (type == typeof(sbyte))
            return VarTypes.I1;
        if (type == typeof(byte))
            return VarTypes.UI1;
        if (type == typeof(short))
            return VarTypes.I2;
        if (type == typeof(ushort))
            return VarTypes.UI2;
        if (type == typeof(int))
            return VarTypes.I4;
        if (type == typeof(uint))
            return VarTypes.UI4;
        if (type == typeof(long))
            return VarTypes.I8;
        if (type == typeof(ulong))
            return VarTypes.UI8;
        if (type == typeof(float))
            return VarTypes.R4;
        if (type == typeof(double))
            return VarTypes.R8;
        if (type == typeof(bool))
            return VarTypes.Bool;
        if (type == typeof(string))
            return VarTypes.Bstr;
        if (type == typeof(DateTime))
            return VarTypes.Date;
        if (type == typeof(decimal))
            return VarTypes.Decimal;

        // Any type not listed above, char included, becomes Empty rather than an exception.
        return VarTypes.Empty; // fallback
    }

    /// <summary>
    /// Converts a <see cref="VarType"/>  <paramref name="varType"/> to a <see cref="System.Type"/>.
    /// </summary>
    [NotNull]
    [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "var")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Var")]
    public static Type TypeFromVarType([NotNull] VarType varType)
    {
        ContractUtils.RequiresNotNull(varType, "varType");
        // Every code with the array flag maps to System.Array whatever its element type. So 8195
        // gives Array, not int[].
        ContractUtils.EnsuresNotNullResult<Type>();

        // Arrays:

        // All arrays have VarType.Array (8192) flag set
        if ((varType.NumericalValue & (int) VarTypes.Array) != 0)
            return typeof(Array);

        // Primitive types:
        return TypeFromPrimitiveVarType(varType);
    }
    /// <summary>
    /// Converts a <see cref="VarType"/> <paramref name="varType"/> to a <see cref="System.Type"/>.
    /// </summary>
    [NotNull]
    private static Type TypeFromPrimitiveVarType([NotNull] VarType varType)
    {
        ContractUtils.RequiresNotNull(varType, "varType");
        ContractUtils.EnsuresNotNullResult<Type>();

        // All those varTypes that are easy to map between VarType and .NET

        if (varType == VarTypes.I1)
            return typeof(sbyte);
        // Each comparison converts the VarTypes value into a VarType and compares codes through
        // operator ==.
        if (varType == VarTypes.UI1)
            return typeof(byte);
        if (varType == VarTypes.I2)
            return typeof(short);
        if (varType == VarTypes.UI2)
            return typeof(ushort);
        if (varType == VarTypes.I4)
            return typeof(int);
        if (varType == VarTypes.UI4)
            return typeof(uint);
        if (varType == VarTypes.I8)
            return typeof(long);
        if (varType == VarTypes.UI8)
            return typeof(ulong);
        if (varType == VarTypes.R4)
            return typeof(float);
        if (varType == VarTypes.R8)
            return typeof(double);
        if (varType == VarTypes.Bool)
            return typeof(bool);
        if (varType == VarTypes.Char)
            return typeof(char);
        if (varType == VarTypes.Bstr)
            return typeof(string);
        if (varType == VarTypes.Date)
            return typeof(DateTime);
        if (varType == VarTypes.Decimal)
            return typeof(decimal);

        // Codes with no mapping, Empty included, give typeof(void), never null.
        return typeof(void); // fallback
    }
}
}
