using System;
using System.Collections.Generic;

using Engine;
using Engine.DataItems;

namespace UIControls.FilePanelControl.Order
{
    /// <summary>
    /// Implementation of compare two zen items in file list view.
    /// </summary>
    public sealed class FilePanelItemComparer : IComparer<int>
    {
        // Owner of this comparer
        private readonly FileListView owner = null;
        /// <summary>
        /// Gets or sets current ordering implementation.
        /// </summary>
        public FilePanelItemComparerImplementation CurrentImplemenatation
        {
            get { return currentImplementation; }
            set
            {
                // Setting this reorders the owner's items at once, even when the same
                // implementation is assigned again.
                currentImplementation = value;
                if (owner != null)
                    owner.OrderItems();
            }
        }
        // Private variable
        private FilePanelItemComparerImplementation currentImplementation = null;

        /// <summary>
        /// Constructor for comparer.
        /// </summary>
        /// <param name="owner">File list view</param>
        public FilePanelItemComparer(FileListView owner)
        {
            this.owner = owner;
        }

        /// <summary>
        /// Method compares two virtual items in file list view using given ordering implementation.
        /// </summary>
        /// <param name="num1">First item index</param>
        /// <param name="num2">Second item index</param>
        /// <returns>1 - first item more than second;
        /// -1 - first item less than second;
        ///  0 - items equals</returns>
        public int Compare(int num1, int num2)
        {
            // With no implementation, no owner, no order column, or NoOrder selected, every pair
            // compares equal and no ordering is applied.
            if (currentImplementation == null ||
                owner == null ||
                String.IsNullOrEmpty(owner.Order.OrderColumnID) ||
                owner.Order.OrderingType == OrderingType.NoOrder)
                return 0;
            // Indexes outside owner.Items compare equal instead of throwing.
            if (num1 < 0 || num2 < 0 || num1 >= owner.Items.Count || num2 >= owner.Items.Count)
                return 0;
            IZenItem item1 = owner.Items[num1];
            IZenItem item2 = owner.Items[num2];
            // The arguments are indexes into owner.Items, and the implementation compares the
            // items they point to.
            return currentImplementation.CompareByItemData(owner, item1, item2);
        }
    } // End of FilePanelItemComparer
} // End of UIControls.FilePanelControl.Order namespace
