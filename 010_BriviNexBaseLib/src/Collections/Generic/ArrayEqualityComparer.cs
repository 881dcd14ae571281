using System.Collections.Generic;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Collections.Generic
{
    /// <summary>
    /// Compares arrays by their elements.
    /// </summary>
    public sealed class ArrayEqualityComparer<T> : IEqualityComparer<T[]>
    {
        /// <summary>The instance (with the default comparer of the elements).</summary>
        [NotNull] public static readonly ArrayEqualityComparer<T> Instance = new ArrayEqualityComparer<T>();

        public bool Equals(T[] x, T[] y)
        {
            if (ReferenceEquals(x, y))
                return true;
            if ((x == null) || (y == null) || (x.Length != y.Length))
                return false;
            for (int i = 0; i < x.Length; i++)
                if (!ElementComparer.Equals(x[i], y[i]))
                    return false;
            return true;
        }

        public int GetHashCode(T[] obj)
        {
            if (obj == null)
                return 0;
            int hashCode = obj.Length;
            foreach (T element in obj)
                hashCode = (hashCode * 397) ^ ElementComparer.GetHashCode(element);
            return hashCode;
        }

        [NotNull] private static readonly EqualityComparer<T> ElementComparer = EqualityComparer<T>.Default;
    } // ArrayEqualityComparer
}
