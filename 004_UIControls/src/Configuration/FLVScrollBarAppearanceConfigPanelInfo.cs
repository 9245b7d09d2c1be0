namespace UIControls.Configuration
{
    /// <summary>
    /// FLV scroll bar appearance configuration panel information 
    /// (it is created on demand by ConfigurationDialog).
    /// </summary>
    public class FLVScrollBarAppearanceConfigPanelInfo : ConfigPanelInfoBase
    {
        /// <summary>
        /// The same ID is given to the base info and to the panel it creates, so the dialog can
        /// pair them.
        /// </summary>
        private const string PanelID = "FileListViewScrollBarAppearance";

        /// <summary>
        /// Initializes a new instance of the <see cref="FLVScrollBarAppearanceConfigPanelInfo"/> class.
        /// </summary>
        public FLVScrollBarAppearanceConfigPanelInfo()
            : base(PanelID)
        {
            // Places this page under the list panel appearance page in the settings tree.
            ParentID = "ListPanelAppearance";
        }

        /// <summary>
        /// Creates configuration panel.
        /// </summary>
        /// <returns>Configuration control that implements ConfigPanelBase</returns>
        public override ConfigPanelBase CreatePanel()
        {
            // A new panel is built on each call; the info object does not cache it.
            return new FLVScrollBarAppearanceConfigPanel(PanelID);
        }

        /// <summary>
        /// Translate all text.
        /// </summary>
        public override void Translate()
        {
            base.Translate();

            Text = Resources.Strings.FileListViewScrollBarAppearanceConfiguration.PanelText;
        }
    }
}
