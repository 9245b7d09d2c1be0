using System;
using System.Collections.Generic;

using Engine;
using Engine.DataItems;

namespace UIControls.FilePanelControl.Order
{
    /// <summary>
    /// Keeps the registered item orderings of the file panels. An ordering is found by its type or
    /// by the full name of its type, which is what <see cref="FilePanelOrderInfo.ComparerID"/>
    /// stores.
    /// </summary>
    internal class FilePanelOrderService : IFilePanelOrderService
    {
        #region private fields
        /// <summary>
        /// The registered orderings in the order of registration.
        /// </summary>
        private List<FilePanelItemComparerImplementation> comparers = new List<FilePanelItemComparerImplementation>();
        #endregion

        #region ctor
        internal FilePanelOrderService()
        {
        }
        #endregion

        #region IFilePanelOrderService Members
        /// <summary>
        /// Registers an ordering; only one ordering of each type is kept.
        /// </summary>
        /// <returns>True if the ordering is registered (also when it was before), false if null or
        /// another instance of its type is registered</returns>
        public bool RegisterComparer(FilePanelItemComparerImplementation comparer)
        {
            if (comparer == null) return false;
            if (comparers.Contains(comparer)) return true;
            if (GetOrderByTypeName(comparer.GetType().FullName) != null) return false;

            comparers.Add(comparer);
            return true;
        }

        public bool UnregisterComparer(FilePanelItemComparerImplementation comparer)
        {
            if (comparer == null) return false;
            return comparers.Remove(comparer);
        }

        /// <summary>
        /// Returns the registered ordering of type T, or null.
        /// </summary>
        public T GetOrderType<T>() where T : FilePanelItemComparerImplementation
        {
            foreach (FilePanelItemComparerImplementation comparer in comparers)
                if (comparer.GetType() == typeof(T)) return (T)comparer;
            return null;
        }

        /// <summary>
        /// Returns the registered ordering whose type has the given full name, or null.
        /// </summary>
        public FilePanelItemComparerImplementation GetOrderByTypeName(string typename)
        {
            if (string.IsNullOrEmpty(typename)) return null;
            foreach (FilePanelItemComparerImplementation comparer in comparers)
                if (comparer.GetType().FullName == typename) return comparer;
            return null;
        }

        /// <summary>
        /// Returns the orderings that can order the contents of the given item.
        /// </summary>
        public FilePanelItemComparerImplementation[] GetOrderTypes(IZenItem currentItem)
        {
            List<FilePanelItemComparerImplementation> result = new List<FilePanelItemComparerImplementation>();
            foreach (FilePanelItemComparerImplementation comparer in comparers)
                if (comparer.CanDoOrderOn(currentItem)) result.Add(comparer);
            return result.ToArray();
        }
        #endregion
    }
}
