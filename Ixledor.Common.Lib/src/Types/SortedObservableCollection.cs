/*
 * Keeps values ordered by key in a SortedList while mirroring them position for position in an
 * ObservableCollection, whose change notifications are re-raised with this object as sender. Every
 * mutating method runs under a lock on the instance and updates both lists, so index i in one
 * holds the same value as index i in the other.
 */
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;

namespace Ixledor.Common.Lib.Types
{
    public class SortedObservableCollection<TKey, TValue> : IEnumerable<TValue>, INotifyCollectionChanged
    {
        private readonly ObservableCollection<TValue> _observableCollection;
        private readonly SortedList<TKey, TValue> _sortedList;

        public SortedObservableCollection()
        {
            _sortedList = new SortedList<TKey, TValue>();

            _observableCollection = new ObservableCollection<TValue>();
            _observableCollection.CollectionChanged += OnObservableCollectionCollectionChanged;
        }

        public SortedObservableCollection(IComparer<TKey> comparer)
        {
            // The comparer decides both key order and key equality; Add throws for a key it deems
            // equal to an existing one.
            _sortedList = new SortedList<TKey, TValue>(comparer);

            _observableCollection = new ObservableCollection<TValue>();
            _observableCollection.CollectionChanged += OnObservableCollectionCollectionChanged;
        }

        public TValue this[TKey key]
        {
            get { lock (SyncRoot) { return _sortedList[key]; } }
        }

        public int Count
        {
            get { lock (SyncRoot) { return _sortedList.Count; } }
        }

        public IList<TKey> Keys
        {
            get { lock (SyncRoot) { return _sortedList.Keys; } }
        }

        public object SyncRoot
        {
            // Locks are taken on the instance itself, so outside code locking SyncRoot can group
            // several calls together.
            get { return this; }
        }

        public IReadOnlyList<TValue> Values
        {
            // Returns the inner ObservableCollection itself, typed read-only, so it reflects later
            // changes.
            get { lock (SyncRoot) { return _observableCollection; } }
        }        

        public event NotifyCollectionChangedEventHandler CollectionChanged;

        private void OnObservableCollectionCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (CollectionChanged != null)
                CollectionChanged(this, e);
        }

        public int Add(TKey key, TValue value)
        {
            lock (SyncRoot)
            {
                // Adding to the sorted list first means a duplicate key throws before the
                // observable collection is touched, keeping both lists aligned.
                _sortedList.Add(key, value);

                // The key's sorted position becomes the insert position; with keys 1 and 3
                // present, adding 2 yields index 1.
                var index = _sortedList.IndexOfKey(key);
                _observableCollection.Insert(index, value);

                return index;
            }
        }

        public void Clear()
        {
            lock (SyncRoot)
            {
                _sortedList.Clear();
                _observableCollection.Clear();
            }
        }

        public bool ContainsKey(TKey key)
        {
            lock (SyncRoot)
            {
                return _sortedList.ContainsKey(key);
            }
        }

        public bool ContainsValue(TValue value)
        {
            lock (SyncRoot)
            {
                return _sortedList.ContainsValue(value);
            }
        }

        public IEnumerator<TValue> GetEnumerator()
        {
            lock (SyncRoot)
            {
                // Only the creation of the enumerator is under the lock; enumeration itself runs
                // unlocked over the observable collection.
                return _observableCollection.GetEnumerator();
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public int IndexOfKey(TKey key)
        {
            lock (SyncRoot)
            {
                return _sortedList.IndexOfKey(key);
            }
        }

        public int IndexOfValue(TValue value)
        {
            lock (SyncRoot)
            {
                return _sortedList.IndexOfValue(value);
            }
        }

        public bool RemoveByKey(TKey key)
        {
            lock (SyncRoot)
            {
                var index = _sortedList.IndexOfKey(key);
                if (index < 0) return false;

                // The index is read before removal, since afterwards the key has none; the same
                // index is removed from both lists.
                _observableCollection.RemoveAt(index);

                return _sortedList.Remove(key);
            }
        }

        public bool RemoveByValue(TValue value)
        {
            lock (SyncRoot)
            {
                // Values are matched with default equality and only the first match in key order
                // is removed.
                var index = _sortedList.IndexOfValue(value);
                if (index < 0) return false;

                _observableCollection.RemoveAt(index);
                _sortedList.RemoveAt(index);

                return true;
            }
        }
    }
}
