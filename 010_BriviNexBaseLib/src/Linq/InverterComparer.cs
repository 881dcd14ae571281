using System.Collections.Generic;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Linq
{
    /// <summary>
    /// Compares in the reverse order of another comparer.
    /// </summary>
    public class InverterComparer<T> : IComparer<T>
    {
        public InverterComparer([NotNull] IComparer<T> comparer)
        {
            _comparer = comparer;
        }

        public int Compare(T x, T y)
        {
            return _comparer.Compare(y, x);
        }

        [NotNull] private readonly IComparer<T> _comparer;
    } // InverterComparer
}
