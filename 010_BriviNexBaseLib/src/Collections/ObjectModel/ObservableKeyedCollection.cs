using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;

namespace BriviNex.BaseLib.Collections.ObjectModel
{
    /// <summary>
    /// A keyed collection that notifies listeners when items are added, removed or replaced, or when
    /// it is cleared.
    /// </summary>
    [Serializable]
    [CLSCompliant(true)]
    public abstract class ObservableKeyedCollection<TKey, TItem> : KeyedCollection<TKey, TItem>, INotifyCollectionChanged, INotifyPropertyChanged
    {
        /// <summary>
        /// Initializes an empty collection with the default key comparer.
        /// </summary>
        protected ObservableKeyedCollection()
        {
        }

        /// <summary>
        /// Initializes an empty collection with the given key comparer and lookup dictionary threshold.
        /// </summary>
        protected ObservableKeyedCollection(IEqualityComparer<TKey> comparer, int dictionaryCreationThreshold)
            : base(comparer, dictionaryCreationThreshold)
        {
        }

        /// <summary>
        /// Occurs when the collection changes.
        /// </summary>
        [field: NonSerialized]
        public event NotifyCollectionChangedEventHandler CollectionChanged;

        /// <summary>
        /// Occurs when a property (Count or the indexer) changes.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected override void InsertItem(int index, TItem item)
        {
            base.InsertItem(index, item);
            OnChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, item, index), true);
        }

        protected override void RemoveItem(int index)
        {
            TItem item = this[index];
            base.RemoveItem(index);
            OnChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, item, index), true);
        }

        protected override void SetItem(int index, TItem item)
        {
            TItem oldItem = this[index];
            base.SetItem(index, item);
            OnChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Replace, item, oldItem, index), false);
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            OnChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset), true);
        }

        /// <summary>
        /// Raises <see cref="CollectionChanged"/>, and <see cref="PropertyChanged"/> for the count and the indexer.
        /// </summary>
        protected virtual void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            CollectionChanged?.Invoke(this, e);
        }

        private void OnChanged(NotifyCollectionChangedEventArgs e, bool countChanged)
        {
            PropertyChangedEventHandler propertyChanged = PropertyChanged;
            if (propertyChanged != null)
            {
                if (countChanged)
                    propertyChanged(this, new PropertyChangedEventArgs("Count"));
                propertyChanged(this, new PropertyChangedEventArgs("Item[]"));
            }
            OnCollectionChanged(e);
        }
    } // ObservableKeyedCollection
}
