namespace Engine
{
    /// <summary>
    /// Context for file action that executes on a single item.
    /// </summary>
    public class SingleItemActionContext
    { 
        private readonly object item;

        /// <summary>
        /// Gets the item to execute the action on.
        /// </summary>
        public object Item
        {
            get { return item; }
        }

        /// <summary>
        /// Initializes a new <see cref="SingleItemActionContext"/> instance with the given item.
        /// </summary>
        /// <param name="item">An item the action is to execute on.</param>
        public SingleItemActionContext(object item)
        {
            // The item is stored as given, and null is accepted. Callers of Item must cast it to
            // whatever type the action expects.
            this.item = item;
        }
    }
}
