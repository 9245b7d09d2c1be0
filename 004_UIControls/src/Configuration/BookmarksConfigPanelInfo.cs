using Resources;

namespace UIControls.Configuration
{
    /// <summary>
    /// Represents a bookmarks configuration panel.
    /// </summary>
    class BookmarksConfigPanelInfo : ConfigPanelInfoBase
    {
        /// <summary>
        /// The same ID is passed to the base and to the created panel, so both must agree.
        /// </summary>
        private const string PanelID = "BookmarksConfigPanel";

        /// <summary>
        /// Initializes a new instance of the <see cref="BookmarksConfigPanelInfo"/> class.
        /// </summary>
        public BookmarksConfigPanelInfo()
            : base(PanelID)
        {
            // Places this page under the plugins page; the parent ID must match that panel's ID.
            ParentID = "PluginsConfigPanel";
        }

        /// <summary>
        /// Creates new panel form.
        /// </summary>
        /// <returns>BookmarksConfigPanel</returns>
        public override ConfigPanelBase CreatePanel()
        {
            return new BookmarksConfigPanel(PanelID);
        }

        /// <summary>
        /// Translate panel object.
        /// </summary>
        public override void Translate()
        {
            // Base translation runs first, then the text is set here so it is not overwritten.
            base.Translate();
            Text = Strings.BookmarksConfigPanel.PanelText;
        }
    }
}
