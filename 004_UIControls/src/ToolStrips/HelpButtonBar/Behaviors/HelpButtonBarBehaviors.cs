using System;
using System.Windows.Forms;

using Engine;

using UIControls.Tooltip;

namespace UIControls.ToolStrips.HelpButtonBar.Behaviors
{
    #region HelpButtonBarBehaviors class
    /// <summary>
    /// Provides various HelpButton behaviors.
    /// </summary>
    public static class HelpButtonBarBehaviors
    {
        /// <summary>
        /// Gets help button behavior that always visible.
        /// </summary>
        public static HelpButtonBehavior AlwaysVisible = new BasicBehavior(true, true);
        /// <summary>
        /// Gets help button behavior that always have not being implemented yet state.
        /// </summary>
        public static HelpButtonBehavior NotImplemented = new BasicBehavior(true, false);
        /// <summary>
        /// Gets help button behavior that visible when active panel is IFolderView
        /// </summary>
        public static HelpButtonBehavior VisibleForPanelWithCurrentFolder = new ActivePanelBehavior(typeof(IFolderView));
        /// <summary>
        /// Gets help button behavior that visible when active panel is IFolderViewWithActiveItem
        /// </summary>
        public static HelpButtonBehavior VisibleForPanelWithActiveItem = new ActivePanelBehavior(typeof(IFolderViewWithActiveItem));
        /// <summary>
        /// Gets help button behavior that visible when active panel is IMultiSelectView
        /// </summary>
        public static HelpButtonBehavior VisibleForPanelWithSelection = new ActivePanelBehavior(typeof(IMultiSelectView));
        /// <summary>
        /// Gets help button behavior that visible when active panel is FilePanel
        /// </summary>
        public static HelpButtonBehavior VisibleForFilePanel = new ActivePanelBehavior(typeof(FilePanel));
        /// <summary>
        /// Gets action function for active panel is IFolderView
        /// </summary>
        public static readonly Func<bool> ActivePanelIsIFolderView = () =>
        {
            // The service is queried on every call, so the result follows whichever panel is
            // active at that moment.
            IPanelService panelService = Engine.Services.Get<IPanelService>();
            // Having no active panel counts as false, not as an error.
            if (panelService.ActivePanel == null)
                return false;
            // Testing the runtime type with IsAssignableFrom also accepts subclasses and any type
            // implementing IFolderView.
            if (typeof(IFolderView).IsAssignableFrom(panelService.ActivePanel.GetType()))
                return true;
            return false;
        };
        /// <summary>
        /// Gets action function for active panel is FilePanel.
        /// </summary>
        public static readonly Func<bool> ActivePanelIsFilePanel = () =>
        {
            IPanelService panelService = Engine.Services.Get<IPanelService>();
            if (panelService.ActivePanel == null)
                return false;
            // This is the same test as ActivePanelIsIFolderView, but it accepts FilePanel and its
            // subclasses.
            if (typeof(FilePanel).IsAssignableFrom(panelService.ActivePanel.GetType()))
                return true;
            return false;
        };
    } // End of HelpButtonBarBehaviors
    #endregion
} // End of UIControls.ToolStrips.HelpButtonBar.Behaviors namespace
