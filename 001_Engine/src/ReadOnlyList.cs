/*
 * A read-only view that keeps a reference to the IList instead of copying it, so later changes to
 * the source show through. A null source acts as empty for Count, Contains, IndexOf and CopyTo. In
 * that case the indexer returns default(T) for any index, and both enumerator methods return null.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Engine
{
    public class ReadOnlyList<T> : IReadOnlyList<T>
    {
        private readonly IList<T> sourceList;

        public ReadOnlyList(IList<T> source)
        {
            sourceList = source;
        }

        #region IReadOnlyCollection<T>
        public bool Contains(T item)
        {
            return sourceList != null && sourceList.Contains(item);
        }

        public int IndexOf(T item)
        {
            if (sourceList == null)
                return -1;

            return sourceList.IndexOf(item);
        }

        public void CopyTo(T[] array, int arrayIndex)
        {
            if (sourceList != null)
                sourceList.CopyTo(array, arrayIndex);
        }

        public int Count
        {
            get
            {
                return sourceList == null ? 0 : sourceList.Count;
            }
        }
        #endregion

        #region IReadOnlyList<T>
        public T this[int index]
        {
            get
            {
                return sourceList == null ? default(T) : sourceList[index];
            }
        }
        #endregion

        #region IEnumerable
        /// <summary>
        /// A foreach over a wrapper with a null source therefore gets a null enumerator instead of
        /// an empty one.
        /// </summary>
        public IEnumerator<T> GetEnumerator()
        {
            return sourceList == null ? null : sourceList.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return sourceList == null ? null : sourceList.GetEnumerator();
        }
        #endregion
    }
}
