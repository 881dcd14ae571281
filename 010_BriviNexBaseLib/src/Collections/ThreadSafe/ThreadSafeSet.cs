using System;
using System.Collections;
using System.Collections.Generic;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Collections.ThreadSafe
{
    /// <summary>
    /// A set whose members may be called from several threads at once. Enumeration goes over a snapshot.
    /// </summary>
    [CLSCompliant(true)]
    public class ThreadSafeSet<T> : ICollection<T>
    {
        public int Count
        {
            get { lock (_set) return _set.Count; }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        public void Add(T item)
        {
            lock (_set)
                _set.Add(item);
        }

        public void Clear()
        {
            lock (_set)
                _set.Clear();
        }

        public bool Contains(T item)
        {
            lock (_set)
                return _set.Contains(item);
        }

        public void CopyTo(T[] array, int arrayIndex)
        {
            lock (_set)
                _set.CopyTo(array, arrayIndex);
        }

        public bool Remove(T item)
        {
            lock (_set)
                return _set.Remove(item);
        }

        public IEnumerator<T> GetEnumerator()
        {
            T[] snapshot;
            lock (_set)
            {
                snapshot = new T[_set.Count];
                _set.CopyTo(snapshot);
            }
            return ((IEnumerable<T>) snapshot).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        [NotNull]
        private readonly HashSet<T> _set = new HashSet<T>();
    } // ThreadSafeSet
}
