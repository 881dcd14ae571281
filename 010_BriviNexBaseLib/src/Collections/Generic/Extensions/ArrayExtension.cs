using System;
using System.Collections.Generic;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Collections.Generic.Extensions
{
    /// <summary>
    /// Converts a value, giving an error (or null) and the warnings of the conversion.
    /// </summary>
    public delegate Exception ConverterWithWarnings<in TInput, TOutput>(TInput input, out TOutput output,
        out List<Exception> warnings);

    /// <summary>
    /// Extension methods for arrays.
    /// </summary>
    public static class ArrayExtension
    {
        /// <summary>
        /// Splits the array into consecutive arrays of at most the given size.
        /// </summary>
        [NotNull, ItemNotNull]
        public static IEnumerable<T[]> Chunk<T>([NotNull] this T[] array, int size)
        {
            for (int start = 0; start < array.Length; start += size)
            {
                var chunk = new T[Math.Min(size, array.Length - start)];
                Array.Copy(array, start, chunk, 0, chunk.Length);
                yield return chunk;
            }
        }

        /// <summary>
        /// Converts each element of the array (of any rank) into a new array of the same shape and of the given element
        /// type. The first element that fails stops the conversion, and its error is returned. The warnings of all
        /// elements are folded into one warning, made from the first of them and their count.
        /// </summary>
        /// <returns>The error, or null.</returns>
        [CanBeNull]
        public static Exception ConvertAllWithWarnings<TInput, TOutput>([NotNull] this Array array,
            [NotNull] ConverterWithWarnings<TInput, TOutput> converter, [NotNull] Type outputElementType,
            [NotNull] Func<Exception, int, Exception> warningsFolder,
            [CanBeNull] out Array outputArray, [NotNull] out List<Exception> warnings)
        {
            warnings = new List<Exception>();
            var lengths = new int[array.Rank];
            for (int dimension = 0; dimension < array.Rank; dimension++)
                lengths[dimension] = array.GetLength(dimension);
            Array result = Array.CreateInstance(outputElementType, lengths);

            Exception firstWarning = null;
            int warningCount = 0;
            var indices = new int[array.Rank];
            for (int i = 0; i < array.Length; i++)
            {
                // Row-major walk over all the indices.
                int rest = i;
                for (int dimension = array.Rank - 1; dimension >= 0; dimension--)
                {
                    indices[dimension] = rest % lengths[dimension];
                    rest /= lengths[dimension];
                }
                Exception exception = converter((TInput)array.GetValue(indices), out TOutput output,
                    out List<Exception> elementWarnings);
                if (exception != null)
                {
                    outputArray = null;
                    return exception;
                }
                result.SetValue(output, indices);
                if (elementWarnings != null)
                    foreach (Exception warning in elementWarnings)
                    {
                        if (firstWarning == null)
                            firstWarning = warning;
                        warningCount++;
                    }
            }
            if (warningCount != 0)
                warnings.Add(warningsFolder(firstWarning, warningCount));
            outputArray = result;
            return null;
        }
    } // ArrayExtension
}
