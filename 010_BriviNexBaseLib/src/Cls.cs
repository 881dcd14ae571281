using System;
using JetBrains.Annotations;

namespace BriviNex.BaseLib
{
    /// <summary>
    /// Conversions of values to CLS-compliant types.
    /// </summary>
    public static class Cls
    {
        /// <summary>
        /// The value in a CLS-compliant type that holds all its values (SByte to Int16, UInt16 to Int32, UInt32 to
        /// Int64, UInt64 to Decimal), arrays element by element; other values as they are.
        /// </summary>
        [CanBeNull]
        public static object ConvertToClsType([CanBeNull] object value)
        {
            switch (value)
            {
                case sbyte v: return (short)v;
                case ushort v: return (int)v;
                case uint v: return (long)v;
                case ulong v: return (decimal)v;
                case Array array:
                {
                    Type elementType = array.GetType().GetElementType();
                    Type clsElementType = ClsType(elementType);
                    if ((clsElementType == elementType) || (array.Rank != 1))
                        return value;
                    Array result = Array.CreateInstance(clsElementType, array.Length);
                    for (int i = 0; i < array.Length; i++)
                        result.SetValue(ConvertToClsType(array.GetValue(i)), i);
                    return result;
                }
                default: return value;
            }
        }

        /// <summary>
        /// The CLS-compliant type that holds all values of the given type, as <see cref="ConvertToClsType"/> converts
        /// them (one-dimensional arrays element by element); other types as they are.
        /// </summary>
        [NotNull]
        public static Type GetClsType([NotNull] Type type)
        {
            if (type == null) throw new ArgumentNullException("type");
            if (type.IsArray && (type.GetArrayRank() == 1))
            {
                Type elementType = type.GetElementType();
                Type clsElementType = ClsType(elementType);
                return (clsElementType == elementType) ? type : clsElementType.MakeArrayType();
            }
            return ClsType(type);
        }

        [NotNull]
        private static Type ClsType([NotNull] Type type)
        {
            if (type == typeof(sbyte)) return typeof(short);
            if (type == typeof(ushort)) return typeof(int);
            if (type == typeof(uint)) return typeof(long);
            if (type == typeof(ulong)) return typeof(decimal);
            return type;
        }
    } // Cls
}
