using System;
using System.Runtime.InteropServices;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Collections.Extensions
{
    /// <summary>
    /// Extension methods for arrays.
    /// </summary>
    [CLSCompliant(true), ComVisible(false)]
    public static class ArrayExtension
    {
        /// <summary>
        /// Gets the element at the index, or the default value when the array has no such element.
        /// </summary>
        [CanBeNull]
        public static T GetOptionalValue<T>([NotNull] this T[] array, int index)
        {
            if (array == null)
                throw new ArgumentNullException("array");
            return ((index >= 0) && (index < array.Length)) ? array[index] : default(T);
        }
    } // ArrayExtension
}
