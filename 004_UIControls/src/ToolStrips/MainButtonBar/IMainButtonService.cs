namespace UIControls.ToolStrips.MainButtonBar
{
    public interface IMainButtonService
    {
        void AddButton(ButtonInfo buttonInfo);
        void RemoveButton(string buttonID);
        ButtonInfo[] GetAllButtons();
        ButtonInfo GetButtonByID(string buttonID);
    }

    /// <summary>
    /// These are const, so their values are copied into callers at compile time, and changing one
    /// requires rebuilding those callers. AboutBoxSeparator is internal, unlike the others. All IDs
    /// share the MainForm. prefix.
    /// </summary>
    public static class MainToolStripButtonIDs
    {
        /// <summary>
        /// Separator above the AboutBox button.
        /// </summary>
        internal const string AboutBoxSeparator = "MainForm.AboutBoxSeparator";

        /// <summary>
        /// Opens the Manage Bookmarks window.
        /// </summary>
        public const string ManageBookmarks = "MainForm.ManageBookmarks";

        /// <summary>
        /// Opens the Settings window.
        /// </summary>
        public const string Settings = "MainForm.Settings";

        /// <summary>
        /// Opens the Plugin Manager window.
        /// </summary>
        public const string Plugins = "MainForm.Plugins";

        /// <summary>
        /// Opens the AboutBox window.
        /// </summary>
        public const string AboutBox = "MainForm.AboutBox";
    }
}
