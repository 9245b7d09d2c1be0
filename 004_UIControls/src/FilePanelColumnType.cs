namespace UIControls
{
    /// <summary>
    /// Represents <see cref="FilePanel"/> column type.
    /// </summary>
    public class FilePanelColumnType
    {
        /// <summary>
        /// The id is fixed at construction and cannot change afterwards.
        /// </summary>
        readonly string id;
        string text = string.Empty;
        /// <summary>
        /// Empty by default. Nothing in this class fills it from Text, so callers must set it
        /// themselves.
        /// </summary>
        string shortText = string.Empty;
        /// <summary>
        /// A column is 150 wide until DefaultWidth is set.
        /// </summary>
        int defaultWidth = 150;

        /// <summary>
        /// Mark the column type id.
        /// </summary>
        public string ID
        {
            get
            {
                return this.id;
            }
        }

        /// <summary>
        /// Get or set column name.
        /// </summary>
        public virtual string Text
        {
            get
            {
                return this.text;
            }
            set
            {
                this.text = value;
            }
        }

        /// <summary>
        /// Get or set column short name.
        /// </summary>
        /// <remarks>
        /// This propertysets the column name to be displayed in situations when the name is too long to be displayed. E.g., as the sort indicator overlay.
        /// </remarks>
        public virtual string ShortText
        {
            get
            {
                return this.shortText;
            }
            set
            {
                this.shortText = value;
            }
        }

        /// <summary>
        /// Set or get default column width.
        /// </summary>
        public virtual int DefaultWidth
        {
            get
            {
                return this.defaultWidth;
            }
            set
            {
                this.defaultWidth = value;
            }
        }

        /// <summary>
        /// Create new instance of the <see cref="FilePanelColumnType"/> object.
        /// </summary>
        /// <param name="id">Mark this column type with selected ID</param>
        public FilePanelColumnType(string id)
        {
            this.id = id;
        }
    }
}
