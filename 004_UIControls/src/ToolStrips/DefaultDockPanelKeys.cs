/*
 * Builds the string keys under which tool strip dock panels are registered: fixed keys for the
 * four sides of the main window, and per-index keys for numbered panels.
 */
namespace UIControls.ToolStrips
{
    public static class DefaultDockPanelKeys
    {
        public const string MainWindowTopPanel = @"MainWindow.TopPanel";
        public const string MainWindowLeftPanel = @"MainWindow.LeftPanel";
        public const string MainWindowRightPanel = @"MainWindow.RightPanel";
        public const string MainWindowBottomPanel = @"MainWindow.BottomPanel";

        /// <summary>
        /// The index is padded to two digits: 3 gives Panel03.TopPanel, 12 gives Panel12.TopPanel
        /// and 123 gives Panel123.TopPanel. The other three methods follow the same pattern.
        /// </summary>
        public static string GetPanelNTopPanel(int index)
        {
            return string.Format("Panel{0:00}.TopPanel", index);
        }

        public static string GetPanelNLeftPanel(int index)
        {
            return string.Format("Panel{0:00}.LeftPanel", index);
        }

        public static string GetPanelNRightPanel(int index)
        {
            return string.Format("Panel{0:00}.RightPanel", index);
        }

        public static string GetPanelNBottomPanel(int index)
        {
            return string.Format("Panel{0:00}.BottomPanel", index);
        }

    }
}
