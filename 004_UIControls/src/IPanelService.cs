using System;
using System.Windows.Forms;

namespace UIControls
{
    public interface IPanelService
    {
        /// <summary>
        /// ActivePanelChanged uses plain EventHandler, so handlers read ActivePanel to learn the
        /// new panel.
        /// </summary>
        Control ActivePanel { get; }
        event EventHandler ActivePanelChanged;

        /// <summary>
        /// Adds a panel.
        /// </summary>
        /// <param name="panel">The panel to add.</param>
        /// <remarks>
        /// Panels are the UI equivalent to Engine.IFolderView implementing
        /// controls, such as FilePanleControl.
        /// </remarks>
        void AddPanel(Control panel);

        /// <summary>
        /// Removes a panel.
        /// </summary>
        /// <param name="panel">The panel to remove.</param>
        void RemovePanel(Control panel);

        /// <summary>
        /// Swaps the apperarance of panels.
        /// </summary>
        /// <param name="index1">The index of the first panel.</param>
        /// <param name="index2">The index of the second panel.</param>
        void SwapPanels(int index1, int index2);

        /// <summary>
        /// Gets the number of panels registered.
        /// </summary>
        int Count { get; }

        /// <summary>
        /// Gets a panel.
        /// </summary>
        /// <param name="index">The index of the panel.</param>
        Control this[int index] { get; }
        Control[] GetPanels();
        int IndexOf(Control panel);

        #region Drag drop events
        event PanelDragEventHandler PanelDragDrop;
        event PanelDragEventHandler PanelDragOver;
        /// <summary>
        /// This handler gets only the args object and no sender.
        /// </summary>
        event PanelListChangedHandler PanelListChanged;
        #endregion

        Control FindTargetPanel(Control sourcePanel);

        bool RegisterPanelType(PanelFactoryBase panelFactory);
        bool UnregisterPanelType(Type panelType);
        bool IsRegistered(Type panelType);
        Type[] GetRegisteredPanelTypes();
        TClass[] FindByType<TClass>() where TClass : Control;

        Control CreatePanel(string typeName);

        /// <summary>
        /// GetAttachment returns a single object per panel and attachment type, and callers cast it
        /// to the expected type.
        /// </summary>
        void AddAttachment(Control panel, PanelAttachmentType type, object attachment);
        void RemoveAttachment(Control panel, PanelAttachmentType type);
        void ClearAttachments(Control panel);
        /// <summary>
        /// Unlike the overload above, this one takes no panel.
        /// </summary>
        void ClearAttachments();
        object GetAttachment(Control panel, PanelAttachmentType type);
        object[] GetAttachments(Control panel);
    }

    public delegate void PanelDragEventHandler(Control sourcePanel, Control tragetPanel, DragEventArgs args);
    public delegate void PanelListChangedHandler(PanelListChangedEventArgs args);
    /// <summary>
    /// This shares its name with System.ComponentModel.ListChangedType, so a file importing both
    /// namespaces must qualify it.
    /// </summary>
    public enum ListChangedType { None, Added, Removed, Cleared, PanelSwapped }

    /// <summary>
    /// Backed by uint. Members count up from 0, so SelectionToolsDropDown is 15, and inserting a
    /// member shifts every later value.
    /// </summary>
    public enum PanelAttachmentType : uint
    {
        StatisticsLabel = 0,
        DriveDropDown,
        DriveNameLabel,
        DriveInfoLabel,
        ParentFolderButton,
        ParentDriveRootButton,
        ParentSystemRootButton,
        BookmarksDropDown,
        HistoryDropDown,
        CurrentPathLabel,
        FilterDropDown,
        DrivesToolStrip,
        BookmarksToolStrip,
        SpecialTabPanel,
        OpenSpecialTabPanel,
        SelectionToolsDropDown
    }
}
