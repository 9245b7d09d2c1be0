using Engine.DataItems;

namespace Engine
{
    /// <summary>
    /// EventArgs class for when an item changes
    /// </summary>
    public class ItemChangeEventArgs : System.EventArgs
    {
        /// <summary>
        /// The item that was changed as an Item object
        /// </summary>
        protected readonly IZenItem item;
        /// <summary>
        /// Gets the item.
        /// </summary>
        /// <value>The item.</value>
        public IZenItem Item
        {
            get { return item; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ItemChangeEventArgs"/> class.
        /// </summary>
        /// <param name="item">The changed item.</param>
        public ItemChangeEventArgs (IZenItem item)
        {
            // The item is stored as given, and null is not rejected. The field is readonly, so the
            // item cannot change after construction.
            this.item = item;
        }
    }
}
