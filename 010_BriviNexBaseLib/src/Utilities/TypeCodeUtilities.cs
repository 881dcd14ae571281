using System;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Utilities
{
    /// <summary>
    /// Helpers for <see cref="TypeCode"/> values.
    /// </summary>
    [CLSCompliant(true)]
    public static class TypeCodeUtilities
    {
        /// <summary>
        /// The type that the type code stands for; <c>null</c> for <see cref="TypeCode.Empty"/> and
        /// <see cref="TypeCode.Object"/>, which name no single type.
        /// </summary>
        [CanBeNull]
        public static Type GetType(TypeCode typeCode)
        {
            switch (typeCode)
            {
                case TypeCode.Empty:
                case TypeCode.Object:
                    return null;
                case TypeCode.DBNull: return typeof(DBNull);
                case TypeCode.Boolean: return typeof(bool);
                case TypeCode.Char: return typeof(char);
                case TypeCode.SByte: return typeof(sbyte);
                case TypeCode.Byte: return typeof(byte);
                case TypeCode.Int16: return typeof(short);
                case TypeCode.UInt16: return typeof(ushort);
                case TypeCode.Int32: return typeof(int);
                case TypeCode.UInt32: return typeof(uint);
                case TypeCode.Int64: return typeof(long);
                case TypeCode.UInt64: return typeof(ulong);
                case TypeCode.Single: return typeof(float);
                case TypeCode.Double: return typeof(double);
                case TypeCode.Decimal: return typeof(decimal);
                case TypeCode.DateTime: return typeof(DateTime);
                case TypeCode.String: return typeof(string);
                default: throw new ArgumentOutOfRangeException("typeCode");
            }
        }
    } // TypeCodeUtilities
}
