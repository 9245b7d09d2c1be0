/*
 * A split button whose menu saves the file list view's current selection as a cache folder keyed
 * by the view's current folder, restores that selection, or deletes the cached folder. The cache
 * lives in the bookmark service under a root SelectionCacheFolder, which is looked up again on
 * each use. RefreshState recomputes which menu items are enabled and which one is the default. It
 * runs after selection statistics change, after the cache is cleaned up, or when a
 * bookmarks-changed notification touches the current folder's cache. NotifyRemoving undoes the
 * cache-cleanup subscription and the notification registration.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Engine;
using Engine.Bookmark;
using Engine.DataItems;
using Resources;
using static Resources.Strings;

namespace UIControls.Controls
{
  public class SelectionSplitButton : SplitButton, ITranslatable
  {
    #region Fields

    private readonly string id;
    private FileListView fileListView;

    private ToolStripMenuItem tsmiStore;
    private ToolStripMenuItem tsmiRestore;
    private ToolStripMenuItem tsmiClear;

    #endregion

    #region Properties

    /// <summary>
    /// Null until FolderBehavior first reads it; if the lookup yields no
    /// SelectionCacheFolderBehavior it stays null and is looked up again on the next access.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    private SelectionCacheFolderBehavior folderBehavior;
    private SelectionCacheFolderBehavior FolderBehavior
    {
      get
      {
        if (folderBehavior == null)
        {
          var service = Services.Get<IBookmarkService>();
          folderBehavior = service.GetBehaviorFor<SelectionCacheFolder>() as SelectionCacheFolderBehavior;
        }
        return folderBehavior;
      }
    }

    /// <summary>
    /// Not cached, so every handler sees the current root; it may be null, and the handlers then
    /// return early or disable the button.
    /// </summary>
    private SelectionCacheFolder RootFolder
    {
      get
      {
        var service = Services.Get<IBookmarkService>();
        return service.Get<SelectionCacheFolder>();
      }
    }

    #endregion

    #region Constructor

    /// <summary>
    /// No RefreshState runs here, so the menu items start enabled until the first statistics change
    /// or notification refreshes them.
    /// </summary>
    public SelectionSplitButton(FileListView fileListView)
    {
      FolderBehavior.CacheCleanedUp += SelectionCache_CleanedUp;
      this.fileListView = fileListView;
      this.fileListView.StatisticsChanged += fileListView_StatisticsChanged;

      ContextMenuStrip = new ContextMenuStrip();
      ContextMenuStrip.Closed += ContextMenuStrip_Closed;

      tsmiStore = new ToolStripMenuItem(SpecPanel.SelectionButton_Store, Images.SelectionActions_Store_16);
      tsmiRestore = new ToolStripMenuItem(SpecPanel.SelectionButton_Restore, Images.SelectionActions_Restore_16);
      tsmiClear = new ToolStripMenuItem(SpecPanel.SelectionButton_Clear, Images.SelectionActions_Clear_16);

      ContextMenuStrip.Items.AddRange(new ToolStripItem[] { tsmiStore, tsmiRestore, tsmiClear });

      tsmiStore.Click += tsmiStore_Click;
      tsmiRestore.Click += tsmiRestore_Click;
      tsmiClear.Click += tsmiClear_Click;

      var service = Services.Get<INotificationService>();
      // The GUID in braces makes the id unique per button, so UnregisterCall in NotifyRemoving
      // removes only this instance's registration.
      id = "SelectionSplitButton_" + Guid.NewGuid().ToString("B");
      service.RegisterCall(id, NotificationReasonCodes.BookmarksChanged, BookmarksChanged);
    }
    #endregion

    #region Methods

    /// <summary>
    /// Call when the button is discarded; until then the behavior's CacheCleanedUp event keeps a
    /// reference to this button.
    /// </summary>
    public void NotifyRemoving()
    {
      FolderBehavior.CacheCleanedUp -= SelectionCache_CleanedUp;

      var service = Services.Get<INotificationService>();
      if (!String.IsNullOrEmpty(id))
        service.UnregisterCall(id);
    }

    #endregion

    #region Eventhandler

    /// <summary>
    /// Both a click and the closing of the menu return focus to the list view.
    /// </summary>
    protected override void OnClick(EventArgs e)
    {
      base.OnClick(e);

      if (fileListView != null)
        fileListView.Focus();
    }

    private void ContextMenuStrip_Closed(object sender, ToolStripDropDownClosedEventArgs e)
    {
      if (fileListView != null)
        fileListView.Focus();
    }

    private void tsmiStore_Click(object sender, EventArgs e)
    {
      var rootFolder = RootFolder;

      if (rootFolder == null)
        return;

      // With nothing selected there is nothing to store; RefreshState then disables Store.
      if (fileListView.SelectedItems.Count < 1)
      {
        RefreshState();
      }
      else
      {
        var items = new List<BookmarkItemBase>();

        var selectedItems = fileListView.SelectedItems;
        for (var i = 0; i < selectedItems.Count; i++)
        {
          var item = selectedItems[i];
          items.Add(new SelectionCacheItem(item.FullPath));
        }

        var folder = rootFolder.FindByTargetFolder(fileListView.CurrentFolder);

        // An existing cache folder for this path is cleared first, so storing replaces the earlier
        // selection instead of merging with it.
        if (folder == null)
        {
          folder = new SelectionCacheFolder(fileListView.CurrentFolder);
          rootFolder.Add(folder);
        }
        else
          folder.Clear();

        folder.AddRange(items);
      }
    }

    private void tsmiRestore_Click(object sender, EventArgs e)
    {
      var rootFolder = RootFolder;

      if (rootFolder == null)
        return;

      var selectionCacheFolder = rootFolder.FindByTargetFolder(fileListView.CurrentFolder);

      if (selectionCacheFolder == null)
      {
        RefreshState();
      }
      else
      {
        // The old selection is dropped before restoring, so the result is only those cached items
        // that are still listed.
        fileListView.SelectionClear();

        var children = selectionCacheFolder.GetChildren();
        var newSelection = new List<IZenItem>();

        var sourceItems = fileListView.Items;
        // Indexes the view's items by FullPath; Dictionary.Add throws if two items share a path.
        var source = new Dictionary<string, IZenItem>();
        for (var i = 0; i < sourceItems.Count; i++)
        {
          var item = sourceItems[i];
          source.Add(item.FullPath, item);
        }

        // Children that are not SelectionCacheItem, and cached paths no longer in the view, are
        // skipped: with A, B and C cached and only A and C listed, A and C get selected.
        foreach (var child in children)
        {
          var cacheItem = child as SelectionCacheItem;
          if (cacheItem == null)
            continue;

          var targetFolder = cacheItem.Target;
          if (source.ContainsKey(targetFolder))
            newSelection.Add(source[targetFolder]);
        }

        fileListView.SelectionAdd(newSelection);
      }
    }

    private void tsmiClear_Click(object sender, EventArgs e)
    {
      var rootFolder = RootFolder;

      if (rootFolder == null)
        return;

      var selectionCacheFolder = rootFolder.FindByTargetFolder(fileListView.CurrentFolder);

      if (selectionCacheFolder != null)
      {
        // Removes the whole cache folder for this path, not single entries.
        rootFolder.Remove(selectionCacheFolder);
        RefreshState();
      }
    }

    private void fileListView_StatisticsChanged(object sender, ListItemChangeEventArgs e)
    {
      RefreshState();
    }

    private void SelectionCache_CleanedUp(object sender, EventArgs e)
    {
      RefreshState();
    }

    private void BookmarksChanged(NotificationEventArgs args)
    {
      var bookmarkEventArgs = args.Data as BookmarkEventArgs;
      var rootFolder = RootFolder;

      if (fileListView == null || string.IsNullOrEmpty(fileListView.CurrentFolder) || rootFolder == null || 
        bookmarkEventArgs == null || bookmarkEventArgs.Item == null)
        return;
      
      var folder = rootFolder.FindByTargetFolder(fileListView.CurrentFolder);

      // Refreshes only when the changed bookmark is the current folder's cache folder or one of
      // its direct children; with no cache folder, folder is null, so an item whose Parent is null
      // also matches.
      if (ReferenceEquals(folder, bookmarkEventArgs.Item) || ReferenceEquals(folder, bookmarkEventArgs.Item.Parent))
        RefreshState();
    }

    private void RefreshState()
    {
      var rootFolder = RootFolder;

      if (fileListView == null || String.IsNullOrEmpty(fileListView.CurrentFolder) || rootFolder == null)
      {
        DisableState();
      }
      else
      {
        var selectionCacheFolder = rootFolder.FindByTargetFolder(fileListView.CurrentFolder);
        // Restore and Clear share one condition, a cache folder for the current path, while Store
        // needs a non-empty selection. Store is preferred as default, then Restore, so no
        // selection plus a stored cache makes Restore the default.
        tsmiClear.Enabled = tsmiRestore.Enabled = selectionCacheFolder != null;

        tsmiStore.Enabled = fileListView.SelectedItems.Count > 0;

        if (tsmiStore.Enabled)
        {
          DefaultItem = tsmiStore;
          Enabled = true;
        }
        else if (tsmiRestore.Enabled)
        {
          DefaultItem = tsmiRestore;
          Enabled = true;
        }
        else
          DisableState();
      }
    }

    private void DisableState()
    {
      // Clears the default item and shows the Store icon on the disabled button.
      DefaultItem = null;
      Image = tsmiStore.Image;
      Enabled = false;
    }
    #endregion

    #region ITranslatable Implementation

    /// <summary>
    /// Reassigns the menu captions from the current language resources, using the same strings as
    /// the constructor.
    /// </summary>
    public void Translate()
    {
      tsmiStore.Text = SpecPanel.SelectionButton_Store;
      tsmiRestore.Text = SpecPanel.SelectionButton_Restore;
      tsmiClear.Text = SpecPanel.SelectionButton_Clear;
    }
    #endregion
  }
}
