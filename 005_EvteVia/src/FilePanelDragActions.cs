using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Engine;
using Engine.DataItems;
using UIControls;
using Engine.Operations;
using System.Drawing;
using Engine.DomainSystem;
using EvteVia.UI;

namespace EvteVia
{
    /// <summary>
    /// Decides the allowed drag effect while hovering and starts the copy, move or delete operation
    /// on drop, for both in-app items and shell file drops.
    /// </summary>
    public static class FilePanelDragActions
    {
        /// <summary>
        /// Must be called once; each extra call subscribes the handlers again, so every drag event
        /// would be processed twice.
        /// </summary>
        public static void RegisterOnPanelService()
        {
            IPanelService panelService = Services.Get<IPanelService>();
            panelService.PanelDragOver += new PanelDragEventHandler(PanelService_PanelDragOver);
            panelService.PanelDragDrop += new PanelDragEventHandler(PanelService_PanelDragDrop);
        }

        private static FileListView GetFileListView(object source)
        {
            FilePanel panel = source as FilePanel;
            if (panel != null)
                return panel.FileListView;

            return null;
        }

        /// <summary>
        /// The effect is reset first so that any early return leaves the drop refused.
        /// </summary>
        private static void PanelService_PanelDragOver(Control source, Control target, DragEventArgs args)
        {
            args.Effect = DragDropEffects.None;

            FileListView targetPanel = GetFileListView(target);
            if (targetPanel == null)
                return;

            FilePanel_DragOver(source, targetPanel, args);
        }

        private static void PanelService_PanelDragDrop(Control source, Control target, DragEventArgs args)
        {
            args.Effect = DragDropEffects.None;

            FileListView targetPanel = GetFileListView(target);
            if (targetPanel == null)
                return;

            FilePanel_DragDrop(source, targetPanel, args);
        }

        /// <summary>
        /// These checks mirror those in FilePanel_DragDrop; if they differ, the cursor can promise
        /// an effect the drop then ignores.
        /// </summary>
        private static void FilePanel_DragOver(Control sourcePanel, FileListView targetPanel, DragEventArgs args)
        {
            if (targetPanel == null || args == null)
                return;

            IZenItem[] items = null;

            // Check the type of dragging
            if (args.Data.GetDataPresent(typeof(IZenItem[])))
                items = args.Data.GetData(typeof(IZenItem[])) as IZenItem[];

            // Alternatively, drag could come from the windows shell
            else if (args.Data.GetDataPresent(DataFormats.FileDrop))
            {
                string[] files = args.Data.GetData(DataFormats.FileDrop) as string[];
                if (files != null && files.Length > 0)
                    items = GetItemsFromStringArray(files);
            }

            // We can't drag anything to the target, no need to check further
            if (items == null || items.Length < 1)
                return;

            // The event coordinates are in screen space and must be converted to the list view's
            // client space before hit-testing.
            Point targetPoint = targetPanel.PointToClient(new Point(args.X, args.Y));
            IZenItem targetItem = targetPanel.GetItemAtPosition(targetPoint);
            string targetFolder = GetTargetFolder(targetPanel, targetItem);

            // Over the Dots helper the target is the panel's current folder, whatever item lies
            // under the pointer.
            if (targetPanel.IsMouseOverDragHelper(FileListView.DragHelper.CurrentFolder))
                targetFolder = targetPanel.CurrentFolder;

            // If target folder not available, no D&D allowed
            if (String.IsNullOrEmpty(targetFolder) || targetFolder == @"\\")
                return;

            // Whether to move instead of copy; this will generate move
            // semantics within same drive and also if the user explicitly
            // specifies Shift
            IDomainService ds = Services.Get<IDomainService>();
            // Ctrl or Alt selects move.
            bool moveData = (GetDragModifierKeys(args) & (Keys.Control | Keys.Alt)) != Keys.None;

            // If it's the delete-helper, we will delete files instead
            if (targetPanel.IsMouseOverDragHelper(FileListView.DragHelper.Delete))
            {
                // The delete helper shows a move cursor, since the items leave their folder.
                moveData = true;

                // Check whether all items are directories that can be deleted
                foreach (IZenItem item in items)
                    if (!ds.CanItemDo(item, DomainItemCapabilities.Delete))
                        return;
            }
            else
            {
                // Checks for the drites
                foreach (IZenItem item in items)
                {
                    // Dragging to panel
                    if (ds.CanContain(targetItem, item))
                    {

                    }

                    // Check for dragging to the same location
                    if (item.Folder == targetFolder)
                        return;

                    // If moving, can't move to itself
                    if (moveData && item is FolderItem && targetFolder.StartsWith(item.FullPath))
                       return;
                }
            }

            // Move indicates move, otherwise copy
            args.Effect = moveData ? DragDropEffects.Move : DragDropEffects.Copy;
        }

        /// <summary>
        /// The checks are repeated here because a drop can arrive without a matching DragOver, for
        /// example from another panel or from the shell.
        /// </summary>
        private static void FilePanel_DragDrop(Control sourcePanel, FileListView targetPanel, DragEventArgs args)
        {
            if (targetPanel == null || args == null)
                return;

            IZenItem[] items = null;

            // Check the type of dragging
            if (args.Data.GetDataPresent(typeof(IZenItem[])))
                items = args.Data.GetData(typeof(IZenItem[])) as IZenItem[];

            // Alternatively, drag could come from the windows shell
            else if (args.Data.GetDataPresent(DataFormats.FileDrop))
            {
                string[] files = args.Data.GetData(DataFormats.FileDrop) as string[];
                if (files != null && files.Length > 0)
                    items = GetItemsFromStringArray(files);
            }

            // We can't drag anything to the target, no need to check further
            if (items == null || items.Length < 1)
                return;

            Point targetPoint = targetPanel.PointToClient(new Point(args.X, args.Y));
            IZenItem targetItem = targetPanel.GetItemAtPosition(targetPoint);
            string targetFolder = GetTargetFolder(targetPanel, targetItem);

            if (targetPanel.IsMouseOverDragHelper(FileListView.DragHelper.CurrentFolder))
                targetFolder = targetPanel.CurrentFolder;

            // If target folder not available, no D&D allowed
            if (String.IsNullOrEmpty(targetFolder) || targetFolder == @"\\")
                return;

            DragActionType dragActionType = DragActionType.None;

            // If it's the delete-helper, we will delete files instead
            if (targetPanel.IsMouseOverDragHelper(FileListView.DragHelper.Delete))
            {
                IDomainService ds = Services.Get<IDomainService>();

                // Check whether all items are directories that can be deleted; if not, we can't do
                // anything really, so early dropout
                foreach (IZenItem item in items)
                    if (!ds.CanItemDo(item, DomainItemCapabilities.Delete))
                        return;

                // Shift selects the shell delete; otherwise the plain delete runs.
                dragActionType = (GetDragModifierKeys(args) & Keys.Shift) == Keys.Shift
                    ? DragActionType.ShellDelete
                    : DragActionType.Delete;
            }
            else
            {
                // Whether to move instead of copy; this will generate move
                // semantics within same drive and also if the user explicitly
                // specifies Shift
                bool moveData = (GetDragModifierKeys(args) & (Keys.Control | Keys.Alt)) != Keys.None;

                // Check for the dirty apples
                foreach (IZenItem item in items)
                {
                    // Check for dragging to the same location
                    if (item.Folder == targetFolder)
                       return;

                    // If moving, can't move to itself
                    if (moveData && item is FolderItem && targetFolder.StartsWith(item.FullPath))
                       return;
                }

                // Based on the source of the drag-drop, we can determine if we should copy or move
                dragActionType = moveData
                                        ? DragActionType.Move
                                        : DragActionType.Copy;
            }

            // The operation forms below are shown modeless with the main form as owner, so the
            // drop handler returns before the operation runs.
            IWindowService ws = Services.Get<IWindowService>();
            MainForm mainForm = ws.GetWindow<MainForm>();

            switch (dragActionType)
            {
                case DragActionType.Copy:
                    CopyOperation copyop = new CopyOperation(targetFolder);
                    copyop.Items.SetInitialItems(items);
                    CopyStartForm copyform = new CopyStartForm(copyop) { OwnerControl = sourcePanel };
                    copyform.Show(mainForm);
                    break;

                case DragActionType.Move:
                    MoveOperation moveop = new MoveOperation(targetFolder);
                    moveop.Items.SetInitialItems(items);
                    MoveStartForm moveform = new MoveStartForm(moveop) { OwnerControl = sourcePanel };
                    moveform.Show(mainForm);
                    break;

                case DragActionType.Delete:
                case DragActionType.ShellDelete:
                    bool plainDelete = dragActionType == DragActionType.Delete;
                    DeleteOperation deleteop = new DeleteOperation(plainDelete);
                    deleteop.Items.SetInitialItems(items);
                    // The delete form is owned by the target panel, while copy and move use the
                    // source panel, because the delete helper sits on the target.
                    DeleteStartForm deleteform = new DeleteStartForm(deleteop) { OwnerControl = targetPanel };
                    deleteform.Show(mainForm);
                    break;
            }
        }

        /// <summary>
        /// Paths the domain service cannot convert are dropped silently. Null is returned when none
        /// convert, so callers treat "nothing usable" the same as "no data".
        /// </summary>
        private static IZenItem[] GetItemsFromStringArray(string[] files)
        {
            IDomainService ds = Services.Get<IDomainService>();
            List<IZenItem> items = new List<IZenItem>();
            foreach (string file in files)
            {
                IZenItem item = ds.Convert(file);
                if (item != null)
					items.Add(item);
            }

            if (items.Count > 0)
                return items.ToArray();
            return null;
        }

        /// <summary>
        /// The modifier keys of a drag: KeyState bit 4 is Shift, 8 is Ctrl and 32 is Alt in the
        /// Windows drag key state; Mono's drag events carry none, so the keyboard's are added.
        /// </summary>
        private static Keys GetDragModifierKeys(DragEventArgs args)
        {
            Keys keys = Control.ModifierKeys;
            if ((args.KeyState & 4) == 4) keys |= Keys.Shift;
            if ((args.KeyState & 8) == 8) keys |= Keys.Control;
            if ((args.KeyState & 32) == 32) keys |= Keys.Alt;
            return keys;
        }

        /// <summary>
        /// With no item under the pointer, the panel's current folder is used. A CurrentItem
        /// container yields its Folder rather than its FullPath. Any other container yields its own
        /// path, and a plain file yields its parent folder.
        /// </summary>
        private static string GetTargetFolder(FileListView targetPanel, IZenItem targetItem)
        {
            if (targetPanel == null)
                return null;

			if (targetItem == null)
				return targetPanel.CurrentFolder;

            IDomainService domainService = Services.Get<IDomainService>();
            if (domainService.IsContainer(targetItem))
            {
                if (targetItem is CurrentItem)
                    return targetItem.Folder;
                return targetItem.FullPath;
            }
            return targetItem.Folder;
        }
    }
}
