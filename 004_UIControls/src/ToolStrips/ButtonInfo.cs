namespace UIControls.ToolStrips
{
    /// <summary>
    /// Base of the information that describes one item of the main button bar: its ID, which is
    /// also the ID of the general action a click calls, and its place in the bar.
    /// </summary>
    public abstract class ButtonInfo
    {
        #region Fields
        private readonly string id;
        private int order = 0;
        #endregion

        #region Constructors
        /// <summary>
        /// Creates a button info with the given ID.
        /// </summary>
        /// <param name="id">button info's id.</param>
        protected ButtonInfo(string id)
        {
            this.id = id;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets the ID of the item.
        /// </summary>
        public string ID
        {
            get { return this.id; }
        }

        /// <summary>
        /// Gets or sets the place of the item; items are shown in ascending order.
        /// </summary>
        public int Order
        {
            get { return this.order; }
            set { this.order = value; }
        }
        #endregion
    } // End of ButtonInfo
} // End of UIControls.ToolStrips namespace
