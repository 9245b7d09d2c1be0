using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

using Resources;

using Engine;
using Engine.Bookmark;

using UIControls.Bookmarks.Appearances;
using UIControls.DataItem;
using UIControls.Tooltip;

namespace UIControls.Bookmarks.Controls
{
    /// <summary>
    /// Represents the history toolstrip item with default dropdown functionality.
    /// </summary>
    public class ToolStripHistoryDropDownButton : ToolStripDropDownButton, ITranslatable
    {
        /// <summary>
        /// Tag value that marks the fixed drop-down items (the clear command and its separator);
        /// ClearContent skips any item carrying it, so only history entries are removed on refresh.
        /// </summary>
        private const string CDontDeleteString = "{B41D1738-A121-4F86-B001-058F490F6D87}";
        /// <summary>
        /// Each prefix is joined with the per-instance id so every button registers under its own
        /// key; a shared key would let one button's registration or removal affect another.
        /// </summary>
        private const string CRootItemsChangeIDPrefix = "TSHistoryDDRootItemsChanged_";
        private const string CBookmarksChangedIDPrefix = "TSHistoryDDBBookmarksChanged_";

        private readonly string id;
        private HistoryFolder historyFolder = null;        
        private IFolderView folderView;
        private string toolTipTextID = string.Empty;
        private ToolStripMenuItem tsbClearHistory = null;

        #region Properties
        /// <summary>
        /// Gets or sets an IFolderView control, to which current instance has access to navigate.
        /// </summary>
        public IFolderView FolderViewControl { 
            get {return folderView; }
            set
            {
                // Only a different view resets the cached folder and rebuilds the list; setting
                // the same view again does nothing.
                if(!object.ReferenceEquals(folderView, value))
                {
                    folderView = value;
                    // The cached folder belongs to the old view, so it is dropped here and looked
                    // up again lazily through HistoryFolder.
                    historyFolder = null;
                    RefreshContent();
                }
            }
        }

        /// <summary>
        /// Gets current History Folder.
        /// </summary>
        public HistoryFolder HistoryFolder
        {
            get
            {
                // Lazy lookup; while no folder is found this stays null and the lookup is retried
                // on every access.
                if (historyFolder == null)
                    historyFolder = HistoryHelper.GetHistoryFolderByFolderView(folderView);

                return historyFolder;
            }
        }

        /// <summary>
        /// Gets or sets tooltip text resource identifier.
        /// </summary>
        public string ToolTipTextID
        {
            get { return toolTipTextID; }
            set
            {
                this.toolTipTextID = value;
                Translate();
            }
        }
        #endregion

        /// <summary>
        /// Initialize a new instance of this class.
        /// </summary>
        public ToolStripHistoryDropDownButton()
        {
            // Unique per instance and used only to build the notification registration keys.
            id = Guid.NewGuid().ToString("D");
            this.AutoToolTip = false;

            MouseHover += new EventHandler(ButtonMouseHover);
            MouseLeave += new EventHandler(ButtonMouseLeave);

            AddDefaultContent();
            // The registrations made here stay until NotifyRemoving is called, so the owner must
            // call it when the button is taken away.
            RegisterNotificationMethods();
        }

        /// <summary>
        /// Informs current instance that it's going to remove.
        /// </summary>
        public void NotifyRemoving()
        {
            UnregisterNotificationMethods();
        }

        #region Controls helper methods

        /// <summary>
        /// Adds the default content to History tool strip button.
        /// </summary>
        private void AddDefaultContent()
        {
            tsbClearHistory = new ToolStripMenuItem(Strings.ToolStrip.ClearHistoryMenuItem);
            tsbClearHistory.TextAlign = ContentAlignment.MiddleLeft;
            tsbClearHistory.Image = Images.Clean_16;
            tsbClearHistory.Click += new EventHandler(ClearHistory_Click);
            tsbClearHistory.Tag = CDontDeleteString;

            this.DropDownItems.Add(tsbClearHistory);

            var tsseparator = new ToolStripSeparator();
            tsseparator.Tag = CDontDeleteString;
            this.DropDownItems.Add(tsseparator);
        }
        
        /// <summary>
        /// This method clears all of added items.
        /// </summary>
        private void ClearContent()
        {
            //We must do this in GUI thread
            if (Owner != null && Owner.InvokeRequired)
            {
                // Invoke blocks until the UI thread has run the call, so the list is already
                // cleared when this returns.
                Owner.Invoke(new MethodInvoker(() =>
                {
                    ClearContent();
                }));

                return;
            }

            // The index only advances past kept items; after a Remove the next item shifts into
            // slot i, so incrementing there would skip it.
            for (int i = 0; i < DropDown.Items.Count; )
            {
                var item = DropDown.Items[i];
                string tag = item.Tag as string;
                if (string.CompareOrdinal(tag, CDontDeleteString) == 0)
                {
                    i++;
                    continue;
                }

                // Handlers are detached before removal so discarded items keep no reference to
                // this button.
                item.Click -= HistoryItem_Click;
                DropDown.Items.Remove(item);
            }
        }

        /// <summary>
        /// Adds each folder and file inside currentFolder object to history tool strip button.
        /// </summary>
        private void RefreshContent()
        {
            //We must do this in GUI thread
            if (Owner != null && Owner.InvokeRequired)
            {
                Owner.Invoke(new MethodInvoker(() =>
                {
                    RefreshContent();
                }));

                return;
            }

            // Clearing happens before the null check, so a view without a history folder shows
            // only the fixed items.
            ClearContent();

            if (HistoryFolder == null) return;
            IDataItemAppearanceService iconProvider = Services.Get<IDataItemAppearanceService>();
            var service = Services.Get<IBookmarkUIService>();

            var childs = HistoryFolder.GetChildren();
            for (int j = 0; j < childs.Length; j++)
            {
                var item = childs[j] as HistoryItem;
                // Children that are not HistoryItem are skipped, so the list may hold fewer
                // entries than the folder has children.
                if (item == null) continue;

                ToolStripItem tsitem = new ToolStripMenuItem(item.Title);
                tsitem.Image = iconProvider.GetImageFromString(item.Target);
                tsitem.TextAlign = ContentAlignment.MiddleLeft;
                tsitem.Tag = item;
                tsitem.Click += new EventHandler(HistoryItem_Click);

                var appearance = service.GetAppearance(item.GetType(), false);
                if (appearance != null)
                {
                    // With no appearance registered for the item type, the entry stays enabled.
                    tsitem.Enabled = appearance.IsEnabled(item);
                }

                DropDown.Items.Add(tsitem);
            }
        }

        /// <summary>
        /// Refreshes the bookmark button's dependent appearance states.
        /// </summary>
        private void RefreshButtonStates()
        {
            var service = Services.Get<IBookmarkUIService>();
            for (int i = 0; i < DropDown.Items.Count; i++)
            {
                var item = DropDown.Items[i];
                // Only items tagged with a bookmark are updated; the fixed items carry a string
                // tag and are passed over.
                var bookmark = item.Tag as BookmarkItemBase;
                if (bookmark == null) continue;

                var appearance = service.GetAppearance(bookmark.GetType(), false);
                if (appearance != null)
                {
                    item.Enabled = appearance.IsEnabled(bookmark);
                }
            }
        }
        #endregion

        #region Each control's event handlers

        /// <summary>
        /// MouseHover event of the history button.
        /// </summary>
        /// <param name="sender">Sender of this event.</param>
        /// <param name="e">Event args.</param>
        private void ButtonMouseHover(object sender, EventArgs e)
        {
            var ts = new TooltipSettings(Owner, Bounds);
            ts.AutoSize = true;
            ts.HidingType = HidingType.MouseOff;

            // The text is looked up at hover time, so a language change or a new ToolTipTextID
            // shows up without rebuilding anything.
            string tt = StringResourceManager.Current.GetString("ToolStrip", toolTipTextID);
            var service = Services.Get<ITooltipService>();
            service.ShowTooltip(ts, new TextTooltipItem(tt) { Image = Images.History_16 });
        }

        /// <summary>
        /// MouseLeave event of the history button.
        /// </summary>
        /// <param name="sender">Sender of this event.</param>
        /// <param name="e">Event args.</param>
        private void ButtonMouseLeave(object sender, EventArgs e)
        {
            var service = Services.Get<ITooltipService>();
            service.HideTooltip(Owner);
        }

        /// <summary>
        /// Event handler for the clear history menu item.
        /// </summary>
        /// <param name="sender">Sender of this event.</param>
        private void ClearHistory_Click(object sender, EventArgs arg)
        {
            if (HistoryFolder != null)
                HistoryFolder.Clear();
        }

        /// <summary>
        /// Event handler for the history items.
        /// </summary>
        /// <param name="sender">Sender of this event.</param>
        /// <param name="arg">Event args.</param>
        private void HistoryItem_Click(object sender, EventArgs arg)
        {
            if (folderView == null) return;

            ToolStripMenuItem btn = sender as ToolStripMenuItem;
            if (btn == null) return;

            HistoryItem item = btn.Tag as HistoryItem;
            // Items without a HistoryItem tag or with an empty target do not navigate.
            string target = (item == null) ? string.Empty : item.Target;

            if (!string.IsNullOrEmpty(target))
                folderView.NavigateTo(target);
        }

        #endregion

        #region Notification handlers

        /// <summary>
        /// Registers the needed notifications.
        /// </summary>
        private void RegisterNotificationMethods()
        {
            var notificationService = Services.Get<INotificationService>();
            if (notificationService == null) return;

            // A root items change only re-evaluates the enabled states; the entries themselves are
            // not rebuilt.
            notificationService.RegisterCall(CRootItemsChangeIDPrefix + id, NotificationReasonCodes.RootItemsChanged,
                (a) => RefreshButtonStates());
            notificationService.RegisterCall(CBookmarksChangedIDPrefix + id, NotificationReasonCodes.BookmarksChanged,
                BookmarksChanged);
        }

        /// <summary>
        /// Unregisters the needed notifications.
        /// </summary>
        private void UnregisterNotificationMethods()
        {
            var notificationService = Services.Get<INotificationService>();
            if (notificationService == null) return;

            notificationService.UnregisterCall(CRootItemsChangeIDPrefix + id);
            notificationService.UnregisterCall(CBookmarksChangedIDPrefix + id);
        }

        /// <summary>
        /// Receives BookmarksChanged messages and handles them.
        /// </summary>
        /// <param name="args">Message arguments.</param>
        private void BookmarksChanged(NotificationEventArgs args)
        {
            if (HistoryFolder == null) return;

            var data = args.Data as BookmarkEventArgs;
            // This dereferences data without a null check, so it expects BookmarksChanged
            // notifications to carry BookmarkEventArgs.
            var changedType = data.ChangeType;
            var item = data.Item;

            //Refresh all
            if(changedType == BookmarkChangedType.BookmarkRootSet
                || changedType == BookmarkChangedType.BookmarksLoaded)
            {
                // After a recreate the old folder object may no longer be current, so the cache is
                // dropped before rebuilding.
                historyFolder = null;
                RefreshContent();
                return;
            }

            //An item of the current history folder changed
            var historyItem = item as HistoryItem;
            // Reference comparison: only items whose parent is this exact cached folder trigger a
            // rebuild.
            if (historyItem != null && object.ReferenceEquals(historyItem.Parent, HistoryFolder))
            {
                RefreshContent();
                return;
            }

            var folder = item as HistoryFolder;
            if (folder != null && object.ReferenceEquals(folder, HistoryFolder)
                && (changedType == BookmarkChangedType.BookmarksCleared || changedType == BookmarkChangedType.DataChanged))
            {
                // FolderChanged also drops the cached folder, while FolderCleared keeps it and
                // only rebuilds the list.
                if(changedType == BookmarkChangedType.DataChanged)
                    historyFolder = null;
                RefreshContent();
            }
        }
        #endregion

        #region ITranslatable Members
        /// <summary>
        /// This metohod changes all of elements to new language, and you must call this method when the language was changed.
        /// </summary>
        public void Translate()
        {
            if (tsbClearHistory != null)
                tsbClearHistory.Text = Strings.ToolStrip.ClearHistoryMenuItem;
        }
        #endregion
    }
}
