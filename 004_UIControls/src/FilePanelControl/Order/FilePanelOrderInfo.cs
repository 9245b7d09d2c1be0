using System.Collections.Generic;
using System.Linq;

namespace UIControls.FilePanelControl.Order
{
    /// <summary>
    /// Represents the ordering information of a concrete <see cref="FileListView"/>.
    /// </summary>
    public class FilePanelOrderInfo
    {
        /// <summary>
        /// The control, which this <see cref="FilePanelOrderInfo"/> instance belongs to.
        /// </summary>
        protected readonly FileListView owner;
        /// <summary>
        /// Initializes a new instance of the <see cref="FilePanelOrderInfo"/> class.
        /// </summary>
        /// <param name="owner">The related FilePanel.</param>
        public FilePanelOrderInfo(FileListView owner)
        {
            this.owner = owner;
        }

        OrderingType ordering = OrderingType.NoOrder;
        /// <summary>
        /// The current ordering type (ascending, descending or none).
        /// </summary>
        public OrderingType OrderingType
        {
            get { return ordering; }
            set { ordering = value; }
        }
        string orderColumnID = string.Empty;
        /// <summary>
        /// The ID of the <see cref="FilePanelColumn"/>, for which this <see cref="FilePanelOrderInfo"/> 
        /// instance defines the ordering.
        /// </summary>
        public string OrderColumnID
        {
            get { return orderColumnID; }
            set
            {
                if (orderColumnID != value)
                {
                    orderColumnID = value;
                }
            }
        }
        FilePanelItemComparer comparer = null;
        /// <summary>
        /// Returns the actual comparer object of this <see cref="FilePanelOrderInfo"/> instance.
        /// Comparert stores the sorting function of the control. 
        /// <see cref="ComparerID"/> property have to be used to get or set this value.
        /// </summary>
        public FilePanelItemComparer Comparer
        {
            get
            {
                if (comparer == null)
                {
                    // The comparer is created lazily on first read and starts with the
                    // DefaultComparer implementation from the order service, so it is never null
                    // when returned.
                    IFilePanelOrderService service = Engine.Services.Get<IFilePanelOrderService>();
                    comparer = new FilePanelItemComparer(owner);
                    comparer.CurrentImplemenatation = service.GetOrderType<DefaultComparer>();
                }
                return comparer;
            }
        }
        /// <summary>
        /// Stores the ID of the current comparer.
        /// </summary>
        public string ComparerID
        {
            // Reading the ID goes through Comparer, so it may create the default comparer; the ID
            // is the full type name of the current implementation.
            get { return Comparer.CurrentImplemenatation.GetType().FullName; }
            set 
            {
                // Setting the ID only creates the comparer without a default, because the
                // implementation is assigned just below.
                if (comparer == null) comparer = new FilePanelItemComparer(owner);
                IFilePanelOrderService service = Engine.Services.Get<IFilePanelOrderService>();
                FilePanelItemComparerImplementation impl = service.GetOrderByTypeName(value);
                // An unknown type name falls back to DefaultComparer, so a stale stored ID never
                // leaves the comparer without an implementation.
                if (impl == null) impl = service.GetOrderType<DefaultComparer>();
                comparer.CurrentImplemenatation = impl;
            }
        }

        /// <summary>
        /// Sets the next ordering type of the control.
        /// </summary>
        public void SetNextOrderingType()
        {
            // Without an order column there is nothing to toggle, so the ordering stays unchanged.
            if (string.IsNullOrEmpty(orderColumnID)) return;
            switch (ordering)
            {
                // Descending and NoOrder both move to Ascending, so clicks cycle between Ascending
                // and Descending and never return to NoOrder.
                case OrderingType.Descending:
                case OrderingType.NoOrder:
                    ordering = OrderingType.Ascending;
                    break;
                case OrderingType.Ascending:
                    ordering = OrderingType.Descending;
                    break;
            }
        }
        /// <summary>
        /// Copies the user sortable ordering (layout) information from <paramref name="otherOrderInfo"/> instance to the current instance.
        /// </summary>
        /// <param name="otherOrderInfo">The <see cref="FilePanelOrderInfo"/> instance from which the data will be copied.</param>
        public void CopyFrom(FilePanelOrderInfo otherOrderInfo) {
            // A null source leaves this instance unchanged.
            if (otherOrderInfo == null) return;
            ordering = otherOrderInfo.ordering;
            orderColumnID = otherOrderInfo.orderColumnID;
            // Going through the ComparerID setter builds this instance's own comparer for the
            // copied implementation instead of sharing the other instance's comparer.
            ComparerID = otherOrderInfo.ComparerID;
        }

        public override bool Equals(object obj) {
            if (object.ReferenceEquals(this, obj)) return true;
            FilePanelOrderInfo other = obj as FilePanelOrderInfo;
            if (other == null) return false;

            // Reading ComparerID on either side may create that side's default comparer.
            if (ordering == other.ordering &&
                orderColumnID == other.orderColumnID &&
                ComparerID == other.ComparerID) return true;

            return false;
        }

        public override int GetHashCode() {
            // Equal instances can return different hash codes, so this type should not be used as
            // a key in hash-based collections.
            return base.GetHashCode();
        }
    }
}
