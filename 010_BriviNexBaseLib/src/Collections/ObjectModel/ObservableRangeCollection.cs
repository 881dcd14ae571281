using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Collections.ObjectModel
{
    /// <summary>
    /// An observable collection; the base of the serializable collections of operation arguments.
    /// </summary>
    /// <typeparam name="T">The type of the elements.</typeparam>
    [Serializable]
    public class ObservableRangeCollection<T> : ObservableCollection<T>
    {
        public ObservableRangeCollection()
        {
        }

        public ObservableRangeCollection([NotNull] List<T> list)
            : base(list)
        {
        }

        public ObservableRangeCollection([NotNull] IEnumerable<T> collection)
            : base(collection)
        {
        }

        /// <summary>
        /// Adds the elements of the given sequence to the end of the collection.
        /// </summary>
        public void AddRange([NotNull] IEnumerable<T> collection)
        {
            foreach (T item in collection)
                Add(item);
        }
    } // ObservableRangeCollection
}
