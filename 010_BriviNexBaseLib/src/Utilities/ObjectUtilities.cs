using System;
using System.Collections;
using System.Globalization;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Utilities
{
    /// <summary>
    /// Helpers for comparing, hashing, cloning and converting objects.
    /// </summary>
    [CLSCompliant(true)]
    public static class ObjectUtilities
    {
        /// <summary>
        /// Returns the hash code of the object, or 0 for null. Arrays hash by their elements, so that
        /// value-equal arrays (<see cref="ValueEquals"/>) hash equally.
        /// </summary>
        public static int GetHashCode([CanBeNull] object obj)
        {
            if (obj == null)
                return 0;
            if (obj is Array array)
            {
                int result = array.Length;
                unchecked
                {
                    foreach (object element in array)
                        result = (result * 31) ^ GetHashCode(element);
                }
                return result;
            }
            return obj.GetHashCode();
        }

        /// <summary>
        /// Determines whether two objects are equal by value: null equals only null, arrays are equal when
        /// they have the same type, shape and value-equal elements, other objects by <see cref="object.Equals(object)"/>.
        /// </summary>
        public static bool ValueEquals([CanBeNull] object obj1, [CanBeNull] object obj2)
        {
            if (ReferenceEquals(obj1, obj2))
                return true;
            if (obj1 == null || obj2 == null)
                return false;
            if (obj1 is Array array1 && obj2 is Array array2)
            {
                if (array1.GetType() != array2.GetType() || array1.Rank != array2.Rank)
                    return false;
                for (int dimension = 0; dimension < array1.Rank; dimension++)
                    if (array1.GetLength(dimension) != array2.GetLength(dimension))
                        return false;
                IEnumerator e1 = array1.GetEnumerator();
                IEnumerator e2 = array2.GetEnumerator();
                while (e1.MoveNext() && e2.MoveNext())
                    if (!ValueEquals(e1.Current, e2.Current))
                        return false;
                return true;
            }
            return obj1.Equals(obj2);
        }

        /// <summary>
        /// Determines whether two objects are equal (null-safe), by value as <see cref="ValueEquals"/> does.
        /// </summary>
        public static bool ObjectsEqual([CanBeNull] object obj1, [CanBeNull] object obj2)
        {
            return ValueEquals(obj1, obj2);
        }

        /// <summary>
        /// Determines whether two objects are equal by their virtual <see cref="object.Equals(object)"/> (null-safe).
        /// </summary>
        public static bool VirtualEquals([CanBeNull] object obj1, [CanBeNull] object obj2)
        {
            if (ReferenceEquals(obj1, obj2))
                return true;
            if (obj1 == null || obj2 == null)
                return false;
            return obj1.Equals(obj2);
        }

        /// <summary>
        /// Returns a clone of the object if it can be cloned (<see cref="ICloneable"/>), otherwise the object itself.
        /// </summary>
        [CanBeNull]
        public static object WeakClone([CanBeNull] object obj)
        {
            return obj is ICloneable cloneable ? cloneable.Clone() : obj;
        }

        /// <summary>
        /// Exchanges two values.
        /// </summary>
        public static void Swap<T>(ref T value1, ref T value2)
        {
            T temp = value1;
            value1 = value2;
            value2 = temp;
        }

        /// <summary>
        /// Converts a value to the given type. Arrays are converted element by element.
        /// </summary>
        /// <returns>null on success, otherwise the exception that prevented the conversion.</returns>
        [CanBeNull]
        public static Exception ChangeType([CanBeNull] object value, [NotNull] Type conversionType, [CanBeNull] out object result)
        {
            result = null;
            try
            {
                if (value == null || conversionType.IsInstanceOfType(value))
                {
                    result = value;
                    return null;
                }
                if (conversionType.IsArray && value is Array array)
                {
                    Type elementType = conversionType.GetElementType();
                    Array resultArray = Array.CreateInstance(elementType, array.Length);
                    for (int index = 0; index < array.Length; index++)
                    {
                        Exception exception = ChangeType(array.GetValue(index), elementType, out object element);
                        if (exception != null)
                            return exception;
                        resultArray.SetValue(element, index);
                    }
                    result = resultArray;
                    return null;
                }
                Type targetType = Nullable.GetUnderlyingType(conversionType) ?? conversionType;
                result = targetType.IsEnum
                    ? Enum.ToObject(targetType, value)
                    : Convert.ChangeType(value, targetType, CultureInfo.InvariantCulture);
                return null;
            }
            catch (Exception exception) when (exception is InvalidCastException || exception is FormatException ||
                                              exception is OverflowException || exception is ArgumentException)
            {
                return exception;
            }
        }
    } // ObjectUtilities
}
