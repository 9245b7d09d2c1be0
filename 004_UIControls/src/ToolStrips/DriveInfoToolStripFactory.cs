using System;
using System.Linq;
using System.Text;

using Engine;
using Engine.Operations;
using Engine.DomainSystem;

using UIControls.Bookmarks.Controls;
using Engine.Bookmark;
using Resources;
using System.Windows.Forms;
using Engine.DataItems;

namespace UIControls.ToolStrips
{
    class DriveInfoToolStripFactory : IToolStripFactory
    {
        public DriveInfoToolStripFactory()
        {
            // These subscriptions are made in the constructor and shared by all strips; Destroy
            // removes them only when the last strip goes, and CreateToolStrip restores them.
            Subscribe();
        }

        #region IToolStripFactory members

        /// <summary>
        /// This method creates toolstrip instances, and registers their items as attachments of the panel.
        /// </summary>
        /// <param name="settings">Toolstrip settings.</param>
        /// <returns>Newly created toolstrip instance in specific case.</returns>
        public ToolStrip CreateToolStrip(ToolStripSettings settings)
        {
            var setting = settings as PanelToolStripSettings;
            if (setting == null) return null;

            // Without both panel and folder view nothing is built and null is returned, the same
            // as for a different type.
            if (setting.TypeID != CTypeID || setting.Panel == null || setting.FolderView == null)
                return null;

            stripCount++;
            if (!subscribed) Subscribe();

            var panelService = Services.Get<IPanelService>();
            var bookmarkService = Services.Get<IBookmarkService>();

            #region Toolstrip construction
            var res = new System.Windows.Forms.ToolStrip();
            res.Tag = settings;
            res.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            res.Stretch = true;
            res.Location = settings.Location;

            var driveButton = new ToolStripDriveDropDownButton();
            driveButton.FolderViewControl = setting.FolderView;
            //Need to call it, because it won't executed without adding the button to any display collection in the UI.
            driveButton.RefreshContent();
            panelService.AddAttachment(setting.Panel, PanelAttachmentType.DriveDropDown, driveButton);

            var driveNameLabel = new ToolStripDriveNameLabel(setting.Panel as IFolderView);
            driveNameLabel.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            panelService.AddAttachment(setting.Panel, PanelAttachmentType.DriveNameLabel, driveNameLabel);

            var driveInfoLabel = new ToolStripDriveInfoLabel(setting.Panel as IFolderView);
            panelService.AddAttachment(setting.Panel, PanelAttachmentType.DriveInfoLabel, driveInfoLabel);

            res.Items.Add(driveButton);
            res.Items.Add(driveNameLabel);
            res.Items.Add(driveInfoLabel);

            var historyDropDown = new ToolStripHistoryDropDownButton();
            historyDropDown.FolderViewControl = setting.FolderView;
            historyDropDown.Image = Images.History_16;
            historyDropDown.ToolTipTextID = "HistoryDropDown";
            historyDropDown.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            panelService.AddAttachment(setting.Panel, PanelAttachmentType.HistoryDropDown, historyDropDown);

            // Escape on a drop-down hands the keyboard to this strip (under Mono it then keeps it),
            // so it is given back once the drop-down has closed.
            ToolStripDropDownClosedEventHandler giveBackKeyboard = (s, e) =>
            {
                if (e.CloseReason == ToolStripDropDownCloseReason.Keyboard)
                    res.BeginInvoke(new MethodInvoker(() => Helper.DismissUnderMono(res)));
            };
            driveButton.DropDown.Closed += giveBackKeyboard;
            historyDropDown.DropDown.Closed += giveBackKeyboard;

            var bookmarkDropDown = new ToolStripBookmarksDropDownButton();
            bookmarkDropDown.BookmarkFolder = bookmarkService.Get<PanelBookmarkFolder>();
            bookmarkDropDown.FolderViewControl = setting.FolderView;
            bookmarkDropDown.Image = Images.Bookmark_16;
            bookmarkDropDown.ToolTipTextID = "BookmarksDropDown";
            bookmarkDropDown.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            panelService.AddAttachment(setting.Panel, PanelAttachmentType.BookmarksDropDown, bookmarkDropDown);

            var tsseparator = new ToolStripSeparator();
            tsseparator.Alignment = ToolStripItemAlignment.Right;

            var btnGoToParentFolder = new ZenToolStripButton();
            btnGoToParentFolder.Image = Images.Folder_Parent;
            btnGoToParentFolder.ToolTipTextID = new StringResourceID("ToolStrip", "parentFolderButton");
            btnGoToParentFolder.Alignment = ToolStripItemAlignment.Right;
            btnGoToParentFolder.Click += new EventHandler(
                delegate(object s, EventArgs args)
                {
                    // "\\\\" is the computer root, which has no parent folder, so the click is
                    // ignored there.
                    if (setting.FolderView.CurrentFolder == "\\\\") return;
                    var ds = Services.Get<IDomainService>();
                    IZenItem it = ds.Convert(setting.FolderView.CurrentFolder);
                    if (it == null) return;

                    setting.FolderView.NavigateTo(it.Folder);
                }
            );
            panelService.AddAttachment(setting.Panel, PanelAttachmentType.ParentFolderButton, btnGoToParentFolder);

            var btnGoToRootFolder = new ZenToolStripButton();
            btnGoToRootFolder.Image = Images.Folder_Parent_DriveRoot;
            btnGoToRootFolder.ToolTipTextID = new StringResourceID("ToolStrip", "rootFolderButton");
            btnGoToRootFolder.Alignment = ToolStripItemAlignment.Right;
            btnGoToRootFolder.Click += new EventHandler(
                delegate(object s, EventArgs args)
                {
                    // There is no drive root above the computer root, so this button does nothing
                    // there.
                    if (setting.FolderView.CurrentFolder == "\\\\") return;
                    var ds = Services.Get<IDomainService>();
                    IZenItem it = ds.GetTopParent(setting.FolderView.CurrentFolder);
                    if (it == null) return;

                    setting.FolderView.NavigateTo(it.FullPath);
                }
            );
            panelService.AddAttachment(setting.Panel, PanelAttachmentType.ParentDriveRootButton, btnGoToRootFolder);

            var btnGoToMyComputer = new ZenToolStripButton();
            btnGoToMyComputer.Image = Images.Folder_Parent_SystemRoot;
            btnGoToMyComputer.ToolTipTextID = new StringResourceID("ToolStrip", "systemRootButton");
            btnGoToMyComputer.Alignment = ToolStripItemAlignment.Right;
            btnGoToMyComputer.Click += new EventHandler(
                delegate(object s, EventArgs args)
                {
                    // Navigates to the computer root unless the view is already there.
                    if(setting.FolderView.CurrentFolder != "\\\\")
                        setting.FolderView.NavigateTo("\\\\");
                }
            );
            panelService.AddAttachment(setting.Panel, PanelAttachmentType.ParentSystemRootButton, btnGoToMyComputer);

            var tsseparator2 = new ToolStripSeparator();
            tsseparator2.Alignment = ToolStripItemAlignment.Right;

            // Right aligned items are laid out from the right edge in the order they are added, so
            // this order decides the right-side layout.
            res.Items.Add(historyDropDown);
            res.Items.Add(bookmarkDropDown);
            res.Items.Add(tsseparator);
            res.Items.Add(btnGoToParentFolder);
            res.Items.Add(btnGoToRootFolder);
            res.Items.Add(btnGoToMyComputer);
            res.Items.Add(tsseparator2);
            #endregion

            settings.ToolStrip = res;

            //As FolderView could be null for the time being, we have to wait on the OptionsExtender method for
            //the appearance
            settings.PreventAppearanceEventsSubscription = true;

            // Run on every create so the new panel's drive button gets its index, just as after a
            // panel is removed.
            ResetDriveButtonShortcuts();

            driveButton.SelectDrive();

            var updatable = setting.Panel as IFolderView;
            if(updatable != null)
            {
                updatable.CurrentFolderChanged += new FolderChangeEventHandler(Panel_CurrentFolderChanged);
                // Called once by hand so the labels show the current folder before any change
                // event arrives.
                Panel_CurrentFolderChanged(updatable, new FolderChangeEventArgs(updatable.CurrentFolder));
            }

            return res;
        }

        public ToolStripMenuItem CreateMenuItem(ToolStripSettings settings)
        {
            return null;
        }

        /// <summary>
        /// Notifies methods the toolstrip was installed. This method informs created toolstrip about toolstrip which was installed.
        /// </summary>
        /// <param name="settings">Settings of toolstrip.</param>
        /// <param name="form">The parent form.</param>
        public void NotifyInstalled(ToolStripSettings settings, Form form)
        {
            //NO-OP
        }

        /// <summary>
        /// This method removes current toolstrip (with its attachments);
        /// </summary>
        /// <param name="settings">Settings of toolstrip to remove from its parent.</param>
        public void Destroy(ToolStripSettings settings)
        {
            if (stripCount > 0) stripCount--;
            if (stripCount == 0 && subscribed)
            {
                var panelService = Services.Get<IPanelService>();
                panelService.PanelListChanged -= new PanelListChangedHandler(PanelService_PanelListChanged);
                var opService = Services.Get<IOperationService>();
                opService.StateChanged -= Operation_EventHandler;
                opService.Finished -= Operation_EventHandler;
                subscribed = false;
            }

            // A direct cast, so Destroy throws for settings that are not PanelToolStripSettings,
            // unlike CreateToolStrip, which returns null for them.
            var setting = (PanelToolStripSettings)settings;
            if(setting.Panel != null && setting.FolderView != null)
            {
                var updatable = setting.Panel as IFolderView;
                if(updatable != null) updatable.CurrentFolderChanged -= Panel_CurrentFolderChanged;
            }
        }
        #endregion

        #region Helper methods

        private int stripCount;
        private bool subscribed;

        private void Subscribe()
        {
            var ps = Services.Get<IPanelService>();
            ps.PanelListChanged += new PanelListChangedHandler(PanelService_PanelListChanged);
            var os = Services.Get<IOperationService>();
            os.StateChanged += Operation_EventHandler;
            os.Finished += Operation_EventHandler;
            subscribed = true;
        }

        /// <summary>
        /// Resets the drive button shortcuts when a panel was removed.
        /// </summary>
        /// <param name="args">Event data.</param>
        private void PanelService_PanelListChanged(PanelListChangedEventArgs args)
        {
            if (args.ChangeType == ListChangedType.Removed) ResetDriveButtonShortcuts();
        }

        /// <summary>
        /// Resets the shortcuts of drive buttons.
        /// </summary>
        private void ResetDriveButtonShortcuts()
        {
            var ps = Services.Get<IPanelService>();
            var panels = ps.GetPanels();

            // Only the first ten panels get an index; later panels keep the index they had before.
            for (int i = 0; i < panels.Length && i < 10; i++)
            {
                var driveButton = ps.GetAttachment(panels[i], PanelAttachmentType.DriveDropDown) as ToolStripDriveDropDownButton;
                if(driveButton != null) driveButton.PanelIndex = i;
            }
        }

        /// <summary>
        /// Used to update drive info tool strip items on changing some properties.
        /// </summary>
        /// <param name="sender">Sender of this event.</param>
        /// <param name="arg">Event data.</param>
        private void Panel_CurrentFolderChanged(Engine.IFolderView sender, FolderChangeEventArgs arg)
        {
            //Because previously did in ToolStripFolderView class at class level, not in the instance members.
            if (string.IsNullOrEmpty(arg.Folder)) return;

            //We are only interested in the file panels
            var panel = sender as FilePanel;
            if (panel == null) return;

            //Refreshing the toolstrip label items attached to the file panel
            var ps = Services.Get<IPanelService>();

            var texts = ps.GetAttachment(panel, PanelAttachmentType.DriveInfoLabel) as IRefreshable;
            if (texts != null) SafeCallRefresh(texts);

            texts = ps.GetAttachment(panel, PanelAttachmentType.DriveNameLabel) as IRefreshable;
            if (texts != null) SafeCallRefresh(texts);
        }

        private void Operation_EventHandler(OperationBase operation, OperationResultEventArgs arg)
        {
            // the application is closing we skip the events - already we refresh history ....
            if (Life.Instance.State == Life.StateEnum.Shutdown) return;

            //We don't care about these operation
            if (operation.Mode == OperationMode.Read) return;

            //Refreshing the toolstrip label items attached to the file panels
            var ps = Services.Get<IPanelService>();
            var panels = ps.GetPanels();

            for (int i = 0; i < panels.Length; i++)
            {
                var panel = panels[i];

                // there was silent exception thrown if the form is already disposed 
                // due to the close event of the application .. :]
                if (panel.IsDisposed) return;

                var texts = ps.GetAttachment(panel, PanelAttachmentType.DriveInfoLabel) as IRefreshable;
                if (texts != null) SafeCallRefresh(texts);

                texts = ps.GetAttachment(panel, PanelAttachmentType.DriveNameLabel) as IRefreshable;
                if (texts != null) SafeCallRefresh(texts);
            }

        }

        /// <summary>
        /// Skips anything that is disposed, has no owner, or arrives while the application unloads,
        /// and runs the refresh on the owner's UI thread when called from another thread.
        /// </summary>
        private static void SafeCallRefresh(IRefreshable item)
        {
            if (item == null) return;
            // Checked again here because this method is also reached from the folder change
            // handler, which does not check the unloading state.
            if (Life.Instance.State == Life.StateEnum.Shutdown) return;

            var handle = item as ToolStripItem;
            if (handle == null) return;

            //Because this may occure in another thread
            if (handle.IsDisposed || handle.Owner == null || handle.Owner.IsDisposed) return;

            //Yes, as refreshable items is not worked out for multithreaded using we must call with
            //the thread's executor. But until WE don't use multithreaded using this is not the case.
            if (handle.Owner.InvokeRequired) handle.Owner.Invoke(new MethodInvoker(() => item.RefreshContent()));
            else item.RefreshContent();
        }

        #endregion



        public const string CTypeID = "DriveInfoToolStrip";

    }
}
