/*
 * Builds a file panel with its file list, toolstrips, special tab panel and bottom bar, and tears
 * it down again. CreateControl uses the current panel count as the new panel's index. It registers
 * the panel's four dock areas under keys made from that index, adds toolstrip settings owned by
 * the top area, and wires the file list to appearance objects and event handlers. It then records
 * the attachments with the panel service and applies the saved settings for that index. Destroy
 * works back through the same attachment records: it drops event handlers, tells attachments they
 * are being removed, clears them and notifies the toolstrip service with the panel's index.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Engine;
using Engine.Configuration;
using Resources;
using UIControls.Controls;
using UIControls.Bookmarks;
using UIControls.Bookmarks.Controls;
using UIControls.FilePanelControl.Settings;
using UIControls.SpecialPanel;
using UIControls.ToolStrips;
using UIControls.Configuration;

namespace UIControls.FilePanelControl
{
    /// <summary>
    /// Factory class to create instances of <see cref="FilePanel"/>
    /// </summary>
    public class FilePanelFactory : PanelFactoryBase
    {
        #region Public Constructors

        /// <summary>
        /// Initializes an instance of the factory class.
        /// </summary>
        public FilePanelFactory()
            : base(typeof(FilePanel))
        {
        }

        #endregion Public Constructors

        #region Public Methods

        /// <summary>
        /// Creates a <see cref="FilePanel"/> with all of its individual objects
        /// </summary>
        /// <returns>The created <see cref="FilePanel"/></returns>
        public override Control CreateControl()
        {
            IToolStripService tsVM = Services.Get<IToolStripService>();
            IPanelService panelS = Services.Get<IPanelService>();
            IConfigService config = Services.Get<IConfigService>();

            FilePanel panel = new FilePanel();
            panel.BottomToolStripPanelVisible = false;

            // The panel count at creation time serves as this panel's index for every key built
            // below: the four dock panel keys, the toolstrip owner ID and the saved settings read
            // at the end.
            int panelCount = panelS.Count;
            IToolStripService tsS = Services.Get<IToolStripService>();
            tsS.RegisterDockPanel(DefaultDockPanelKeys.GetPanelNTopPanel(panelCount), panel.TopToolStripPanel);
            tsS.RegisterDockPanel(DefaultDockPanelKeys.GetPanelNLeftPanel(panelCount), panel.LeftToolStripPanel);
            tsS.RegisterDockPanel(DefaultDockPanelKeys.GetPanelNRightPanel(panelCount), panel.RightToolStripPanel);
            tsS.RegisterDockPanel(DefaultDockPanelKeys.GetPanelNBottomPanel(panelCount), panel.BottomToolStripPanel);

            FileListView fileListView = new FileListView();
            panel.FileListView = fileListView;

            // Every toolstrip created here belongs to the panel's top dock area, under the same
            // key registered just above.
            string ownerPanelID = DefaultDockPanelKeys.GetPanelNTopPanel(panelCount);

            //Customize the panel with default toolstrips
            MainFormAppearance cfg = config.FindSection<MainFormAppearance>("MainFormAppearance");
            // The drives toolstrip is added only when the main form appearance enables it for
            // panels. The drive info and path toolstrips below are always added.
            if (cfg.DrivesToolStripForPanels)
            {
                #region Drive Toolbar
                PanelToolStripSettings driveSettings = new PanelToolStripSettings();
                driveSettings.TypeID = typeof(DrivesToolStrip).FullName;
                driveSettings.OwnerPanelID = ownerPanelID;
                // The three toolstrips are placed at Y 0, 30 and 60, so drives, drive info and
                // path are stacked one below another in the top area.
                driveSettings.Location = new Point(0, 0);
                driveSettings.Visible = true;
                driveSettings.ShowInContextMenuList = false;
                // Each of these toolstrips is marked not to save its settings and to stay out of
                // the context menu list, and is bound to this panel through the Panel property.
                driveSettings.SaveSettings = false;
                driveSettings.Panel = panel;
                tsVM.RegisterToolStrip(driveSettings);
                #endregion Drive Toolbar
            }

            #region Drive Info Toolbar
            PanelToolStripSettings driveInfoSettings = new PanelToolStripSettings();
            // This toolstrip and the path toolstrip are identified by a plain string ID, whereas
            // the drives toolstrip uses its type's full name.
            driveInfoSettings.TypeID = "DriveInfoToolStrip";
            driveInfoSettings.Location = new Point(0, 30);
            driveInfoSettings.Visible = true;
            driveInfoSettings.OwnerPanelID = ownerPanelID;
            driveInfoSettings.SaveSettings = false;
            driveInfoSettings.ShowInContextMenuList = false;
            driveInfoSettings.Panel = panel;
            tsVM.RegisterToolStrip(driveInfoSettings);
            #endregion Drive Info Toolbar

            #region Path Toolbar
            PanelToolStripSettings pathSettings = new PanelToolStripSettings();
            pathSettings.TypeID = "CurrentPathToolStrip";
            pathSettings.Location = new Point(0, 60);
            pathSettings.Visible = true;
            pathSettings.OwnerPanelID = ownerPanelID;
            pathSettings.SaveSettings = false;
            pathSettings.ShowInContextMenuList = false;
            pathSettings.Panel = panel;
            tsVM.RegisterToolStrip(pathSettings);
            #endregion Path Toolbar

            #region FileListView
            fileListView.FilePanel = panel;
            fileListView.AllowDrop = true;
            fileListView.Dock = DockStyle.Fill;
            // The enter and long right-click handlers turn list events into item actions through
            // the action service. Folder changes go to the history helper.
            fileListView.EnterItem += FilePanel_EnterItem;
            fileListView.CurrentFolderChanged += HistoryHelper.ActivePanel_CurrentFolderChanged;
            fileListView.LongRightClick += FilePanel_LongRightClick;

            // Appearance, behavior and scroll bar settings come from static getters, and
            // ThemeChanged is called only after all three are set.
            fileListView.Appearance = FileListViewAppearance.Get();
            fileListView.Settings = FilePanelBehaviorSettings.GetFileListViewBehavior();
            fileListView.ScrollAppearance = UIControls.Controls.ScrollBar.ScrollBarAppearance.Get();
            fileListView.ThemeChanged();

            panel.ContentPanel.Controls.Add(fileListView);
            #endregion FileListView

            #region SpecialPanel
            // The tab panel starts hidden at 61 pixels high. It is recorded as the SpecialTabPanel
            // attachment, which the toggle button's click handler looks up again.
            SpecTabPanel specTabPanel = new SpecTabPanel(fileListView);
            SpecialPanelAppearance appearance = SpecialPanelAppearance.Get();
            specTabPanel.Appearance = appearance;
            specTabPanel.Dock = DockStyle.Bottom;
            specTabPanel.Visible = false;
            specTabPanel.Height = 61;

            specTabPanel.AddPanel(new SpecPanelItemDetails() { Appearance = appearance });
            specTabPanel.AddPanel(new SpecPanelFindFilter() { Appearance = appearance });

            panelS.AddAttachment(panel, PanelAttachmentType.SpecialTabPanel, specTabPanel);
            panel.ContentPanel.Controls.Add(specTabPanel);
            #endregion SpecialPanel

            #region BottomPanel
            Panel bottomPanel = new Panel();
            bottomPanel.Name = "bottomPanel";
            bottomPanel.Dock = DockStyle.Bottom;
            bottomPanel.Height = 25;
            panel.ContentPanel.Controls.Add(bottomPanel);

            #region Statistics Label
            StatisticsLabel labelStats = new StatisticsLabel(fileListView);
            labelStats.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            // The label leaves the rightmost 56 pixels of the bottom bar free. The selection
            // button starts 55 pixels from the right edge and the toggle button fills the last 12.
            // Because the label is anchored left and right, it keeps that gap when the bar
            // resizes.
            labelStats.Width = bottomPanel.Width - (12 + 33 + 11);

            panelS.AddAttachment(panel, PanelAttachmentType.StatisticsLabel, labelStats);
            bottomPanel.Controls.Add(labelStats);
            #endregion Statistics Label

            #region Open SpecPanel Button
            StateImage siOpenSpecPanel = new StateImage();
            siOpenSpecPanel.BorderStyle = BorderStyle.None;
            siOpenSpecPanel.CheckedImage = Images.ArrowDown;
            siOpenSpecPanel.UncheckedImage = Images.ArrowUp;
            // Both arrow images are recolored with the tab hover color, and the hover highlight
            // uses that color at alpha 100 out of 255.
            siOpenSpecPanel.RecolorImages(appearance.TabMouseOverBackColor, false);
            siOpenSpecPanel.BackColor = appearance.BorderColor;
            siOpenSpecPanel.MouseOverColor = Color.FromArgb(100, appearance.TabMouseOverBackColor);
            siOpenSpecPanel.Size = new Size(12, 25);
            siOpenSpecPanel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            // Sits flush with the right edge: with a width of 12, X is the bar width minus 12.
            siOpenSpecPanel.Location = new Point(bottomPanel.Width - 12, 0);
            // The tag carries the owning panel, so OpenSpecPanel_Click can find the tab panel from
            // the sender alone.
            siOpenSpecPanel.Tag = panel;
            siOpenSpecPanel.TabStop = false;
            siOpenSpecPanel.Focusable = false;
            siOpenSpecPanel.Click += OpenSpecPanel_Click;

            // Keeps the arrow's checked state in step with the tab panel's visibility whenever
            // that visibility changes, whether or not this button caused it.
            specTabPanel.VisibleChanged += (sender, args) =>
                {
                    Control ctl = sender as Control;
                    if (ctl != null)
                        siOpenSpecPanel.Checked = ctl.Visible;
                };

            panelS.AddAttachment(panel, PanelAttachmentType.OpenSpecialTabPanel, siOpenSpecPanel);
            bottomPanel.Controls.Add(siOpenSpecPanel);
            siOpenSpecPanel.BringToFront();
            #endregion Open SpecPanel Button

            #region Selection Dropdown Button
            SelectionSplitButton selectButton = new SelectionSplitButton(fileListView);
            selectButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            // Spans 40 pixels, from 55 to 15 pixels left of the right edge, leaving a 3-pixel gap
            // before the toggle button.
            selectButton.Location = new Point(bottomPanel.Width - 55, 0);
            selectButton.Width = 40;
            selectButton.Enabled = false;
            selectButton.AlwaysShowSplitLine = true;
            selectButton.UseDefaultItem = true;
            selectButton.IsDisplayText = false;
            selectButton.TabStop = false;

            panelS.AddAttachment(panel, PanelAttachmentType.SelectionToolsDropDown, selectButton);
            bottomPanel.Controls.Add(selectButton);
            #endregion Selection Dropdown Button
            #endregion BottomPanel

            panel.CreateControl();

            // Settings are looked up by the same index used for the dock keys, so the panel
            // created at count N gets the saved settings for slot N.
            FilePanelSettings panelSettings = FilePanelSettings.GetFilePanelSettings(panelCount);
            panelSettings.ApplySettings(panel);

            return panel;
        }

        /// <summary>
        /// Destroys a panel. Good it could clear/destroy event subscriptions, etc.
        /// </summary>
        /// <param name="panel"></param>
        public override void Destroy(Control panel)
        {
            // Anything other than a FilePanel that has a file list is ignored.
            if (panel == null) return;

            FileListView fileListView = null;
            if (panel is FilePanel)
                fileListView = ((FilePanel)panel).FileListView;

            if (fileListView == null) return;

            #region Remove Subscriptions
            RemoveEventSubscriptions(fileListView);
            #endregion Remove Subscriptions

            #region Remove Attachments Of Panel
            // The attachments are notified first; the panel's attachment records are cleared
            // inside this call only after all notifications, since each notification looks its
            // attachment up through the panel service.
            NotifyRemovingAttachmets(fileListView);
            #endregion Remove Attachments Of Panel
            
            #region Notify Attachment Services
            IPanelService panelS = Services.Get<IPanelService>();

            IToolStripService toolStripS = Services.Get<IToolStripService>();
            toolStripS.NotifyPanelRemoved(panelS.IndexOf(panel));
            #endregion Notify Attachment Services
        }

        #endregion Public Methods

        #region Private Event Handlers

        /// <summary>
        /// Only senders that implement IActionSource produce an action, and other senders are
        /// ignored. The event's item is passed to the action service as an EnterItem action.
        /// </summary>
        private void FilePanel_EnterItem(object sender, ListItemEventArgs e)
        {
            IActionSource actionSource = sender as IActionSource;
            if (actionSource != null)
            {
                IActionService actionS = Services.Get<IActionService>();
                actionS.CallItemAction(actionSource, new ZenItemActionContext(e.Item, ActionType.EnterItem));
            }
        }

        /// <summary>
        /// Same as FilePanel_EnterItem, but with the LongRightClick action type.
        /// </summary>
        private void FilePanel_LongRightClick(object sender, ListItemEventArgs e)
        {
            IActionSource actionSource = sender as IActionSource;
            if (actionSource != null)
            {
                IActionService actionS = Services.Get<IActionService>();
                actionS.CallItemAction(actionSource, new ZenItemActionContext(e.Item, ActionType.LongRightClick));
            }
        }

        private void FilePanel_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(Engine.DataItems.IZenItem[])) ||
                e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.All;
            else
                e.Effect = DragDropEffects.None;
        }

        private void FilePanel_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(Engine.DataItems.IZenItem[])))
            {
                Engine.DataItems.IZenItem[] Items = e.Data.GetData(typeof(Engine.DataItems.IZenItem[])) as Engine.DataItems.IZenItem[];
            }
            else if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                Array fileArray = (Array)e.Data.GetData(DataFormats.FileDrop);
                if (fileArray == null)
                    return;

                List<string> filenames = new List<string>();
                foreach (object obj in fileArray)
                    filenames.Add(obj.ToString());
            }
        }
        
        /// <summary>
        /// Toggles the tab panel recorded for the panel held in the button's Tag and sets the arrow
        /// to match. Nothing happens if the sender, the tag or the attachment has an unexpected
        /// type.
        /// </summary>
        private void OpenSpecPanel_Click(object sender, EventArgs e)
        {
            StateImage si = sender as StateImage;
            if (si == null) return;

            FilePanel panel = si.Tag as FilePanel;
            if (panel == null) return;

            IPanelService panelS = Services.Get<IPanelService>();
            SpecTabPanel specTabPanel = panelS.GetAttachment(panel, PanelAttachmentType.SpecialTabPanel) as SpecTabPanel;
            if (specTabPanel != null)
            {
                specTabPanel.Visible = !specTabPanel.Visible;
                si.Checked = specTabPanel.Visible;
            }
        }

        #endregion Private Event Handlers

        #region Private Methods

        private void RemoveEventSubscriptions(FileListView panel)
        {
            if (panel == null) return;

            panel.CurrentFolderChanged -= HistoryHelper.ActivePanel_CurrentFolderChanged;
            panel.EnterItem -= FilePanel_EnterItem;
        }

        /// <summary>
        /// Each notify helper looks up one kind of attachment and does nothing when it is missing
        /// or of another type. The attachment records are cleared only after all of them have run.
        /// </summary>
        private void NotifyRemovingAttachmets(FileListView panel)
        {
            if (panel == null) return;

            NotifyRemovingDriveDropDown(panel.FilePanel);
            NotifyRemovingDrivesToolStrip(panel.FilePanel);
            NotifyRemovingBookmarksDropDown(panel.FilePanel);
            NotifyRemovingHistoryDropDown(panel.FilePanel);
            NotifyRemovingSelectionButton(panel.FilePanel);

            IPanelService panelS = Services.Get<IPanelService>();
            panelS.ClearAttachments(panel.FilePanel);
        }

        private void NotifyRemovingDriveDropDown(Control panel)
        {
            IPanelService panelS = Services.Get<IPanelService>();

            ToolStripDriveDropDownButton attachment = panelS.GetAttachment(panel, PanelAttachmentType.DriveDropDown)
                as ToolStripDriveDropDownButton;
            if (attachment != null)
                attachment.NotifyRemoving();
        }

        /// <summary>
        /// The drives toolstrip is unregistered from the toolstrip service instead of being told it
        /// is being removed.
        /// </summary>
        private void NotifyRemovingDrivesToolStrip(Control panel)
        {
            IPanelService panelS = Services.Get<IPanelService>();
            IToolStripService toolS = Services.Get<IToolStripService>();

            DrivesToolStrip attachment = panelS.GetAttachment(panel, PanelAttachmentType.DrivesToolStrip)
                 as DrivesToolStrip;
            if (attachment != null)
                toolS.UnregisterToolStrip(attachment);
        }

        private void NotifyRemovingBookmarksDropDown(Control panel)
        {
            IPanelService panelS = Services.Get<IPanelService>();

            ToolStripBookmarksDropDownButton attachment
                = panelS.GetAttachment(panel, PanelAttachmentType.BookmarksDropDown) as ToolStripBookmarksDropDownButton;
            if (attachment != null)
                attachment.NotifyRemoving();
        }

        private void NotifyRemovingHistoryDropDown(Control panel)
        {
            IPanelService panelS = Services.Get<IPanelService>();

            ToolStripHistoryDropDownButton attachment = panelS.GetAttachment(panel, PanelAttachmentType.HistoryDropDown) 
                as ToolStripHistoryDropDownButton;
            if (attachment != null)
                attachment.NotifyRemoving();
        }

        private void NotifyRemovingSelectionButton(Control panel)
        {
            IPanelService panelS = Services.Get<IPanelService>();

            SelectionSplitButton attachment = panelS.GetAttachment(panel, PanelAttachmentType.SelectionToolsDropDown) as SelectionSplitButton;
            if (attachment != null)
                attachment.NotifyRemoving();
        }

        #endregion Private Methods
    }
}
