/*
 * Builds and maintains toolstrips that show bookmark folders. CreateToolStrip and CreateMenuItem
 * look up the folder whose ID matches the settings under the bookmark root. A BookmarksChanged
 * notification registered by Initialize keeps the strips in step afterwards. A full reload or a
 * new root reconciles the registered settings with the folders found, then reinstalls; any other
 * change updates only the strip of the changed item's parent folder.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using Engine;
using Engine.Bookmark;

namespace UIControls.ToolStrips
{
    class BookmarkToolStripFactory : IToolStripFactory
    {
        public BookmarkToolStripFactory()
        {
        }

        public void Initialize()
        {
            var service = Services.Get<INotificationService>();
            // One handler with a fixed ID serves every bookmark strip; without this call no strip
            // is updated after bookmarks change.
            service.RegisterCall("BookmarkToolStripFactory", NotificationReasonCodes.BookmarksChanged,
                BookmarksChanged);
        }

        public ToolStrip CreateToolStrip(ToolStripSettings settings)
        {
            if (settings == null) return null;
            // Returns null for settings whose TypeID is not the full name of BookmarkToolStrip, so
            // other toolstrip types get no strip here.
            if (settings.TypeID != typeof(BookmarkToolStrip).FullName) return null;

            var bookmarkService = Services.Get<IBookmarkService>();
            var folder = ToolStripFolderBehavior.FindToolStripFolderById(bookmarkService.RootFolder, settings.ID);
            // No strip is built when the settings ID matches no toolstrip folder under the current
            // bookmark root.
            if (folder == null) return null;

            var bookmarkToolStrip = new BookmarkToolStrip(folder);
            bookmarkToolStrip.Dock = DockStyle.None;
            bookmarkToolStrip.Text = folder.Title;
            bookmarkToolStrip.Tag = settings;

            // Settings with no owner panel fall back to the main window's top panel, the same
            // default UpdateBookmarkToolStrips gives newly registered settings.
            if (string.IsNullOrEmpty(settings.OwnerPanelID))
                settings.OwnerPanelID = "MainWindow.TopPanel";

            // Storing the strip on the settings lets Destroy and UpdateBookmarkToolStrip reach it
            // later.
            settings.ToolStrip = bookmarkToolStrip;
            return bookmarkToolStrip;
        }

        public ToolStripMenuItem CreateMenuItem(ToolStripSettings setting)
        {
            if (setting == null) return null;

            var bookmarkService = Services.Get<IBookmarkService>();
            var folder = ToolStripFolderBehavior.FindToolStripFolderById(bookmarkService.RootFolder, setting.ID);
            if (folder == null) return null;

            // The item is checked while the strip is visible and disabled while the folder is
            // empty; UpdateBookmarkToolStrip later resets Enabled the same way on
            // settings.ContextMenuItem.
            return new ToolStripMenuItem()
            {
                Tag = setting,
                Text = folder.Title,
                Checked = setting.Visible,
                Enabled = folder.Count > 0
            };
        }

        public void NotifyInstalled(ToolStripSettings settings, Form form)
        {
            //NO-OP
        }

        public void Destroy(ToolStripSettings settings)
        {
            var tsStrip = settings.ToolStrip as BookmarkToolStrip;
            // Settings whose strip is not a BookmarkToolStrip, including a null strip, are
            // skipped.
            if (tsStrip != null) tsStrip.NotifyRemoving();
        }

        #region Helper methods

        /// <summary>
        /// Receives BookmarksChanged messages and handles them.
        /// </summary>
        /// <param name="args">Message arguments.</param>
        private void BookmarksChanged(NotificationEventArgs args)
        {
            var data = args.Data as BookmarkEventArgs;
            // Messages whose Data is not BookmarkEventArgs are ignored.
            if(data != null)
                UpdateBookmarkToolStrips(data.ChangeType, data.Item);
        }

        /// <summary>
        /// Updates the ToolStrip items to be match with current bookmark structure.
        /// </summary>
        /// <param name="changedType"></param>
        /// <param name="item"></param>
        private void UpdateBookmarkToolStrips(BookmarkChangedType changedType, BookmarkItemBase item)
        {
            var tsService = Services.Get<IToolStripService>();
            if (changedType == BookmarkChangedType.BookmarksLoaded
                || changedType == BookmarkChangedType.BookmarkRootSet)
            {
                var bService = Services.Get<IBookmarkService>();

                var existingFolders = ToolStripFolderBehavior.FindAllToolStripFolders(bService.RootFolder);
                // Starts as every registered bookmark strip's settings; each folder still present
                // removes its entry, so what remains belongs to folders that are gone. Example:
                // registered A and B, folders A and C gives C registered, A updated, B
                // unregistered.
                var currentSettings = new System.Collections.Generic.List<ToolStripSettings>(tsService.FindByTypeID(typeof(BookmarkToolStrip).FullName));

                for (int i = 0; i < existingFolders.Length; i++)
                {
                    var folder = existingFolders[i];
                    var set = tsService.FindByID(folder.ID);
                    if (set == null)
                    {
                        set = new ToolStripSettings(folder.ID);
                        set.TypeID = typeof(BookmarkToolStrip).FullName;
                        set.OwnerPanelID = "MainWindow.TopPanel";
                        tsService.RegisterToolStrip(set);
                    }
                    else
                        UpdateBookmarkToolStrip(set);

                    if (currentSettings.Contains(set)) currentSettings.Remove(set);
                }

                foreach (var remnant in currentSettings)
                {
                    var setting = remnant;
                    tsService.UnregisterToolStrip(setting);
                }

                // Installing after the loop makes the newly registered settings appear.
                tsService.InstallRegisteredToolStrips();
            }
            else
            {
                // An item outside any toolstrip folder leaves every strip unchanged.
                var parent = ToolStripFolderBehavior.FindParentToolStripFolder(item);

                if(parent != null)
                UpdateBookmarkToolStrip(tsService.FindByID(parent.ID));
            }
        }

        /// <summary>
        /// Updates the tool strips to represnt valid data.
        /// </summary>
        /// <param name="settings">Settings to update current state.</param>
        private void UpdateBookmarkToolStrip(ToolStripSettings settings)
        {
            // FindByID can return null when the parent folder has no registered settings.
            if (settings == null) return;

            //Services
            var tsService = Services.Get<IToolStripService>();
            var bService = Services.Get<IBookmarkService>();

            //Fields
            var tsStrip = settings.ToolStrip as BookmarkToolStrip;
            var folder = ToolStripFolderBehavior.FindToolStripFolderById(bService.RootFolder, settings.ID);
            var folderBase = folder as BookmarkFolderBase;

            // This also returns when the settings ID no longer matches any folder.
            if (folderBase == null) return;

            //Toolstrip settings state update
            if (settings.ContextMenuItem != null) settings.ContextMenuItem.Enabled = folderBase.Count > 0;

            //Visibility state update
            if (!settings.Visible)
            {
                // Hidden strips stop here, after the menu item is updated, so their buttons are
                // not refreshed.
                tsService.Hide(settings);
                return;
            }

            //Anymore required change?
            if (tsStrip != null)
            {
                // A strip holding a different folder object is given the current one, as after a
                // reload; otherwise its buttons are refreshed from the same folder.
                if (folderBase != tsStrip.Folder)
                    tsStrip.Folder = folderBase;
                else
                    tsStrip.RefreshButtons();

                // A strip that already has items needs no Show call; an empty one falls through,
                // and is shown only when the folder has children.
                if (settings.ToolStrip.Items.Count > 0) return;
            }

            //Visible state update
            if (settings.Visible)
            {
                //We have nothing to show
                if (folderBase.Count <= 0) return;

                //Users allowes us to show the toolstrip
                tsService.Show(settings);
            }
        }

        #endregion
    }
}
