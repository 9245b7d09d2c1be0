using System.Windows.Forms;

namespace UIControls.ToolStrips
{
    /// <summary>
    /// Strips can be addressed either by ToolStrip or by ToolStripSettings, and most members here
    /// have an overload for each.
    /// </summary>
    public interface IToolStripService
    {
        /// <summary>
        /// Registers a toolstrip by settings.
        /// </summary>
        /// <param name="id">Extender ID, or null.</param>
        /// <param name="ownerPanelID">Owner panel ID,
        /// or the owner panel as "this" object.</param>
        /// <param name="addContextMenuItem">Specifies whether a context menu
        /// item has to be added for this ToolStrip.</param>
        // Will create a toolstrip that can have modifications (for example
        // not removed by Update requests).
        void RegisterToolStrip(string id, string ownerPanelID, bool addContextMenuItem);

        /// <summary>
        /// Registers a toolstrip for Service UI management.
        /// </summary>
        /// <remarks>
        /// This toolstrip can get modified by other sources, so
        /// do not rely on it's appearance.
        /// </remarks>
        void RegisterToolStrip(string id, ToolStrip ts, string ownerPanelID,
            bool addContextMenuItem);

        void RegisterToolStrip(ToolStripSettings settings);
        void UnregisterToolStrip(ToolStrip ts);
        void UnregisterToolStrip(ToolStripSettings settings);
        void Show(ToolStrip ts);
        void Show(ToolStripSettings tss);
        void Hide(ToolStrip ts);
        void Hide(ToolStripSettings tss);
        bool IsVisible(ToolStrip ts);

        bool IsVisible(ToolStripSettings settings);

        event ToolStripServiceChanged ItemsChanged;

        /// <summary>
        /// Dock panels are looked up by their own string key, separate from toolstrip IDs.
        /// </summary>
        void RegisterDockPanel(string key, ToolStripPanel panel);
        void UnregisterDockPanel(string key);
        ToolStripPanel GetDockPanelByKey(string key);

        /// <summary>
        /// This takes the removed panel's index rather than the panel control.
        /// </summary>
        void NotifyPanelRemoved(int index);

        /// <summary>
        /// Factories are keyed by type ID string. FindByTypeID returns an array because several
        /// strips can share one type ID.
        /// </summary>
        void RegisterFactory(string typeid, IToolStripFactory toolStripFactory);
        void UnregisterFactory(string typeid);
        bool HasFactory(string typeid);

        void InstallRegisteredToolStrips();
        void NotifyToolStripsInstalled(Form form);

        ContextMenuStrip ContextMenuStrip { get; set; }

        ToolStripSettings[] FindByDockPanel(ToolStripPanel panel);
        /// <summary>
        /// Unlike the type ID lookup, the ID lookup returns a single settings object.
        /// </summary>
        ToolStripSettings FindByID(string id);
        ToolStripSettings FindByToolStrip(ToolStrip toolStrip);
        ToolStripSettings[] FindByTypeID(string typeid);
    }

    public delegate void ToolStripServiceChanged(ToolStripServiceChangedArgs args);
    /// <summary>
    /// None is the default value 0.
    /// </summary>
    public enum ToolStripServiceChangedType { None, Registered, Unregistered, Cleared, Shown, Hidden }
}
