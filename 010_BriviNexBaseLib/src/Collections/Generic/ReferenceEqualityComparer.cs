using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Collections.Generic
{
    /// <summary>
    /// Compares objects by reference (identity), ignoring any equality they define.
    /// </summary>
    /// <typeparam name="T">The type of the objects.</typeparam>
    [CLSCompliant(true), ComVisible(false)]
    public sealed class ReferenceEqualityComparer<T> : IEqualityComparer<T>
        where T : class
    {
        private ReferenceEqualityComparer()
        {
        }

        /// <summary>
        /// Gets the (only) instance of the comparer.
        /// </summary>
        [NotNull]
        public static ReferenceEqualityComparer<T> Instance { get; } = new ReferenceEqualityComparer<T>();

        /// <summary>
        /// Determines whether the two references are the same.
        /// </summary>
        public bool Equals(T x, T y)
        {
            return ReferenceEquals(x, y);
        }

        /// <summary>
        /// Gets the hash code of the object by its identity.
        /// </summary>
        public int GetHashCode(T obj)
        {
            return RuntimeHelpers.GetHashCode(obj);
        }
    } // ReferenceEqualityComparer
}
