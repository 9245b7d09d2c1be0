namespace UIControls
{
    /// <summary>
    /// One column of a <see cref="FilePanelColumnSet"/>: the column type it shows, its width and
    /// whether it is shown.
    /// </summary>
    public class FilePanelColumn
    {
        #region private fields
        private readonly FilePanelColumnType columnType;
        private int width;
        private bool visible = true;
        #endregion

        #region properties
        /// <summary>
        /// Gets the type of this column.
        /// </summary>
        public FilePanelColumnType ColumnType
        {
            get { return columnType; }
        }

        /// <summary>
        /// Gets or sets the width of this column in pixels.
        /// </summary>
        public int Width
        {
            get { return width; }
            set { width = value; }
        }

        /// <summary>
        /// Gets or sets whether this column is shown.
        /// </summary>
        public bool Visible
        {
            get { return visible; }
            set { visible = value; }
        }
        #endregion

        #region ctor
        /// <summary>
        /// Creates a visible column of the given type with the type's default width.
        /// </summary>
        /// <param name="columnType">The column type</param>
        public FilePanelColumn(FilePanelColumnType columnType)
        {
            this.columnType = columnType;
            this.width = columnType.DefaultWidth;
        }
        #endregion
    }
}
