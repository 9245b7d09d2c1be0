/*
 * ControlList<T> wraps a List<T> behind IList<T> and raises a Changed event after each mutation.
 * Adds, inserts, index moves and item replacement re-sort the list with the optional Comparer
 * before the event fires. Removals and Clear skip sorting. ControlListChangedEventArgs reports the
 * change type and the affected indices, with -1 meaning no index was given.
 */
using System;
using System.Collections.Generic;

namespace UIControls.Controls
{
    public class ControlList<T> : IList<T>
    {
        private List<T> innerList = new List<T>();

        /// <summary>
        /// When null, Sort() does nothing, so items keep their insertion or manual order.
        /// </summary>
        private Comparison<T> comparer = null;
        public Comparison<T> Comparer { get { return comparer; } set { comparer = value; } }

        public ControlList()
        {
        }

        public void Add(T item)
        {
            innerList.Add(item);
            Sort();
            // No index is reported, because sorting may already have moved the new item.
            FireChangedEvent(new ControlListChangedEventArgs(ControlListChangeType.Added));
        }

        public void Insert(int index, T item)
        {
            innerList.Insert(index, item);
            Sort();
            // The reported index is the requested position. With a Comparer set, Sort may have
            // placed the item elsewhere.
            FireChangedEvent(new ControlListChangedEventArgs(ControlListChangeType.Inserted, index));
        }

        public void RemoveAt(int index)
        {
            innerList.RemoveAt(index);
            FireChangedEvent(new ControlListChangedEventArgs(ControlListChangeType.Removed, index));
        }

        public bool Remove(T item)
        {
            int index = innerList.IndexOf(item);
            if (index < 0)
                return false;

            // Going through RemoveAt makes the Removed event carry the index of the first equal
            // item that IndexOf found.
            RemoveAt(index);
            return true;
        }

        public void Clear()
        {
            innerList.Clear();
            FireChangedEvent(new ControlListChangedEventArgs(ControlListChangeType.Cleared));
        }

        public void ChangeIndex(int oldIndex, int newIndex)
        {
            // Out-of-range indices return silently with no event, rather than throwing as List<T>
            // would.
            if (oldIndex < 0 || newIndex < 0)
                return;
            if (oldIndex >= Count || newIndex >= Count)
                return;
            
            // newIndex counts positions after the removal. For example, with [a,b,c],
            // ChangeIndex(0,2) removes a to get [b,c], then inserts it at 2 to give [b,c,a].
            T item = innerList[oldIndex];
            innerList.RemoveAt(oldIndex);
            innerList.Insert(newIndex, item);

            ControlListChangedEventArgs e = new ControlListChangedEventArgs(ControlListChangeType.ChangedIndex, oldIndex);
            e.NewItemIndex = newIndex;
            // With a Comparer set, this sort can undo the manual move, even though the event still
            // reports newIndex.
            Sort();
            FireChangedEvent(e);
        }

        public T this[int index]
        {
            get { return innerList[index]; }
            set 
            { 
                innerList[index] = value;
                Sort();
                FireChangedEvent(new ControlListChangedEventArgs(ControlListChangeType.ChangedItem, index));
            }
        }

        public int IndexOf(T item)
        {
            return innerList.IndexOf(item);
        }

        public bool Contains(T item)
        {
            return innerList.Contains(item);
        }

        public void CopyTo(T[] array, int arrayIndex)
        {
            innerList.CopyTo(array, arrayIndex);
        }

        public T[] ToArray()
        {
            T[] ret = new T[innerList.Count];
            innerList.CopyTo(ret, 0);
            return ret;
        }

        public void Sort()
        {
            if (comparer != null)
                Sort(comparer);
        }

        /// <summary>
        /// Uses comp for this one sort only, without storing it as Comparer, and raises no Changed
        /// event.
        /// </summary>
        public void Sort(Comparison<T> comp)
        {
            innerList.Sort(comp);
        }

        public int Count
        {
            get { return innerList.Count; }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        public IEnumerator<T> GetEnumerator()
        {
            return innerList.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return innerList.GetEnumerator();
        }

        #region ControlListChanged

        public event ControlListChanged<T> Changed;

        /// <summary>
        /// Handlers run synchronously, after the list has already been modified and sorted.
        /// </summary>
        protected void FireChangedEvent(ControlListChangedEventArgs args)
        {
            if (Changed != null)
                Changed(this, args);
        }

        #endregion
    }

    public class ControlListChangedEventArgs : EventArgs
    {
        private readonly ControlListChangeType changeType = ControlListChangeType.Unknown;
        public ControlListChangeType ChangeType { get { return changeType; } }

        /// <summary>
        /// Stays -1 for Added and Cleared, which use the constructor without an index.
        /// </summary>
        private readonly int itemIndex = -1;
        public int ItemIndex { get { return itemIndex; } }

        private int newItemIndex = -1;
        public int NewItemIndex { get { return newItemIndex; } set { newItemIndex = value; } }

        public ControlListChangedEventArgs(ControlListChangeType changeType)
        {
            this.changeType = changeType;
        }

        public ControlListChangedEventArgs(ControlListChangeType changeType, int itemIndex)
        {
            this.changeType = changeType;
            this.itemIndex = itemIndex;
        }
    }
}
