using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

using Engine;
using Engine.Bookmark;
using Engine.DataItems;
using Engine.DomainSystem;
using Engine.Operations;

using Resources;
using UIControls;
using UIControls.Controls;
using UIControls.SpecialPanel;
using UIControls.ToolStrips;
using UIControls.ToolStrips.CommandBar;

using EvteVia.UI;

namespace EvteVia
{
	/// <summary>
	/// Zen Commander file panels actions.
	/// </summary>
	public static class FilePanelActions
	{
		#region RegisterActions method ------------------------------
		/// <summary>
		/// Registers the actions.
		/// </summary>
		public static void RegisterActions()
		{
			// Get Action Service
			IActionService actions = Services.Get<IActionService>();

			// --- F2 key
			// rename item action
			actions.RegisterButtonAction(typeof(FilePanel), Keys.F2,
				new ButtonActionHandler(FilePanelRenameAction));

			// --- F3 key
			// view item with default viewer
			actions.RegisterButtonAction(typeof(FilePanel), Keys.F3,
				new ButtonActionHandler(FilePanelViewDefaultAction));

			// --- F4 key
			// edit item with default editor
			actions.RegisterButtonAction(typeof(FilePanel), Keys.F4,
				new ButtonActionHandler(FilePanelEditDefaultAction));

			// --- F5 key
			// copy action
			actions.RegisterButtonAction(typeof(FilePanel), Keys.F5,
				new ButtonActionHandler(FilePanelCopyAction));

			// --- Alt + F5 key
			// convert action
			actions.RegisterButtonAction(typeof(FilePanel), Keys.F5 | Keys.Alt,
				new ButtonActionHandler(FilePanelConvertActions));

			// --- F6 key
			// move action
			actions.RegisterButtonAction(typeof(FilePanel), Keys.F6,
				new ButtonActionHandler(FilePanelMoveAction));

			// --- F7 key
			// create folder
			actions.RegisterButtonAction(typeof(FilePanel), Keys.F7,
				new ButtonActionHandler(FilePanelCreateFolder));

			// --- Space key
			// folder size calculation
			actions.RegisterButtonAction(typeof(FilePanel), Keys.Space,
				new ButtonActionHandler(FilePanelFolderSizeAction));

			// --- Space Control key
			// calculation of selected folders size
			actions.RegisterButtonAction(typeof(FilePanel), Keys.Space | Keys.Control,
				new ButtonActionHandler(FilePanelGetAllFolderSizeAction));

			// --- Alt Enter keys
			// show properties
			actions.RegisterButtonAction(typeof(FilePanel), Keys.LButton | Keys.MButton |
				Keys.Back | Keys.Alt, new ButtonActionHandler(FilePanelOpenProperties));

			// --- Control/Shift Control Enter keys
			// put active item's full/short name to command bar
			actions.RegisterButtonAction(typeof(FilePanel),
				Keys.LButton | Keys.MButton | Keys.Back | Keys.Control,
				new ButtonActionHandler(FilePanelPutActiveItemToCommandBar));
			// Enter's key code equals LButton | MButton | Back (0x0D), so this combination is
			// Control+Shift+Enter; the handler reads the Shift bit from the pressed key to choose
			// full path over short name.
			actions.RegisterButtonAction(typeof(FilePanel),
				Keys.LButton | Keys.MButton | Keys.Back | Keys.Shift | Keys.Control,
				new ButtonActionHandler(FilePanelPutActiveItemToCommandBar));

			// --- Control R key
			// refresh contents
			actions.RegisterButtonAction(typeof(FilePanel), Keys.R | Keys.Control,
				new ButtonActionHandler(FilePanelRefreshContents));

			// --- Backspace key
			// go to parent
			actions.RegisterButtonAction(typeof(FilePanel), Keys.Back,
				new ButtonActionHandler(FilePanelBackToParent));

			// --- Control Backslash
			// go to root
			actions.RegisterButtonAction(typeof(FilePanel), Keys.OemPipe | Keys.Control,
				new ButtonActionHandler(FilePanelBackToRoot));
			// Control+Backslash is registered under both OemPipe and OemBackslash, so either
			// backslash key on the keyboard reaches the same handler.
			actions.RegisterButtonAction(typeof(FilePanel), Keys.OemBackslash | Keys.Control,
				new ButtonActionHandler(FilePanelBackToRoot));

			// --- F8 and Delete key
			// delete action with shell dialog
			actions.RegisterButtonAction(typeof(FilePanel), Keys.F8,
				new ButtonActionHandler(FilePanelShellDelete));
			actions.RegisterButtonAction(typeof(FilePanel), Keys.Delete,
				new ButtonActionHandler(FilePanelShellDelete));

			// --- F8 & Shift and Delete & Shift key
			// delete action with Zen window
			actions.RegisterButtonAction(typeof(FilePanel), Keys.F8 | Keys.Shift,
				new ButtonActionHandler(FilePanelDelete));
			// This value is the Delete key code built from RButton | MButton | Back | Space (0x2E)
			// plus Shift, pairing with the Shift+F8 line above.
			actions.RegisterButtonAction(typeof(FilePanel),
				Keys.RButton | Keys.MButton | Keys.Back | Keys.Space | Keys.Shift,
				new ButtonActionHandler(FilePanelDelete));

			// --- Control D key
			// bookmarks
			actions.RegisterButtonAction(typeof(FilePanel), Keys.D | Keys.Control,
				new ButtonActionHandler(FilePanelOpenBookmarksDropDown));

			// --- Alt Down key
			// history
			actions.RegisterButtonAction(typeof(FilePanel),
				Keys.Back | Keys.Space | Keys.Alt,
				new ButtonActionHandler(FilePanelOpenHistoryDropDown));

			// --- * key
			// invert selection
			actions.RegisterButtonAction(typeof(FilePanel), Keys.Multiply,
				new ButtonActionHandler(FilePanelInvertSelection));

			// --- + key
			// select custom items
			actions.RegisterButtonAction(typeof(FilePanel), Keys.Add,
				new ButtonActionHandler(FilePanelSelectCustom));

			// --- - key
			// deselect custom items
			actions.RegisterButtonAction(typeof(FilePanel), Keys.Subtract,
				new ButtonActionHandler(FilePanelDeselectCustom));

			// --- Control + key
			// select everything
			actions.RegisterButtonAction(typeof(FilePanel), Keys.Add | Keys.Control,
				new ButtonActionHandler(FilePanelSelectEverything));

			// --- Control - key
			// clear selection
			actions.RegisterButtonAction(typeof(FilePanel), Keys.Subtract | Keys.Control,
				new ButtonActionHandler(FilePanelClearSelection));

			// --- Alt + key
			// select by extension
			actions.RegisterButtonAction(typeof(FilePanel), Keys.Add | Keys.Alt,
				new ButtonActionHandler(FilePanelSelectByExtension));

			// --- Alt - key
			// deselect by extension
			actions.RegisterButtonAction(typeof(FilePanel), Keys.Subtract | Keys.Alt,
				new ButtonActionHandler(FilePanelDeselectByExtension));

			// --- Control I key
			// item details
			actions.RegisterButtonAction(typeof(FilePanel), Keys.I | Keys.Control,
				new ButtonActionHandler(FilePanelShowSpecPanel));

			// --- Control F key
			// find
			actions.RegisterButtonAction(typeof(FilePanel), Keys.F | Keys.Control,
				new ButtonActionHandler(FilePanelShowSpecPanel));

			// --- Control Shift F key
			// find filter
			actions.RegisterButtonAction(typeof(FilePanel),
				Keys.F | Keys.Shift | Keys.Control,
				new ButtonActionHandler(FilePanelShowSpecPanel));

			// --- Control Alt F key
			// edit filter
			actions.RegisterButtonAction(typeof(FilePanel),
				Keys.F | Keys.Control | Keys.Alt,
				new ButtonActionHandler(FilePanelEditFilter));

			// --- Control B key
			// bare view
			actions.RegisterButtonAction(typeof(FilePanel), Keys.B | Keys.Control,
				new ButtonActionHandler(FilePanelBareView));

			// --- Control F3 key
			// view actions
			actions.RegisterButtonAction(typeof(FilePanel), Keys.F3 | Keys.Control,
				new ButtonActionHandler(FilePanelViewActions));

			// --- Control F4 key
			// edit actions
			actions.RegisterButtonAction(typeof(FilePanel), Keys.F4 | Keys.Control,
				new ButtonActionHandler(FilePanelEditActions));

			// --- Shift F4 key
			// create new item
			actions.RegisterButtonAction(typeof(FilePanel), Keys.F4 | Keys.Shift,
				new ButtonActionHandler(FilePanelCreateNewAction));

			// --- Alt Left key
			// back in history
			actions.RegisterButtonAction(typeof(FilePanel),
				Keys.LButton | Keys.MButton | Keys.Space | Keys.Alt,
				new ButtonActionHandler(FilePanelBackInHistoryAction));

			// --- Alt Right key
			// forward in history
			actions.RegisterButtonAction(typeof(FilePanel),
				Keys.LButton | Keys.RButton | Keys.MButton | Keys.Space | Keys.Alt,
				new ButtonActionHandler(FilePanelForwardInHistoryAction));

			// --- Control U key
			// swap panels
			actions.RegisterButtonAction(typeof(FilePanel), Keys.U | Keys.Control,
				new ButtonActionHandler(FilePanelSwapPanels));
		}
		#endregion

		#region Actions methods -------------------------------------
		/// <summary>
		/// Return FileListView.
		/// Tries to adapt IActionSource value to FileListView.
		/// If it cannot, returns null.
		/// </summary>
		/// <param name="source">Event handlers parameter.</param>
		/// <returns>FileListView instance or null.</returns>
		private static FileListView GetFileListView(IActionSource source)
		{
			// Actions can be raised either by the list itself or by the panel that hosts it; any
			// other source gives null, and every caller then ignores the key.
			if (source is FileListView)
				return (FileListView)source;

			FilePanel panel = source as FilePanel;
			if (panel != null) return panel.FileListView;

			return null;
		}

		// Methods for FilePanel actions.
		#region FilePanelRenameAction method ------------------------
		/// <summary>
		/// File panel rename action.
		/// </summary>
		/// <param name="source">The source.</param>
		/// <param name="context">An context.</param>
		private static void FilePanelRenameAction(IActionSource source,
			ButtonActionContext context)
		{
			// File list view
			FileListView fileListView = GetFileListView(source);
			if (fileListView == null) return;

			// Panel-level keys such as Space or Delete must not fire while focus is in another
			// child control of the panel, for example a filter box. Returning leaves Handled
			// false, so the key goes on to that control.
			if (!fileListView.Focused) return;

			if (fileListView.ActiveItem == null) return;
			IZenItem item = fileListView.ActiveItem;
			// Only items that support renaming get in-place editing; for others the key is left
			// unhandled.
			if (!(item is IRenameable)) return;
			fileListView.BeginInPlaceEditing();

			context.Handled = true;
		}
		#endregion

		#region FilePanelViewDefaultAction method -------------------
		/// <summary>
		/// File panel view default action.
		/// </summary>
		/// <param name="source">The source.</param>
		/// <param name="context">The context.</param>
		private static void FilePanelViewDefaultAction(IActionSource source,
			ButtonActionContext context)
		{
			// File list view
			FileListView fileListView = GetFileListView(source);
			if (fileListView == null) return;

			if (!fileListView.Focused) return;

			if (fileListView.ActiveItem == null) return;
			IZenItem item = fileListView.ActiveItem;
			if (!item.CanDoAction(ItemActionType.View)) return;

			// Default viewer
			IBookmarkService bookmarks = Services.Get<IBookmarkService>();
			// Without a configured viewer the key is not consumed, so F3 falls through to any
			// other handler.
			AssociationItem viewer = bookmarks.FindViewerForItem(item);
			if (viewer == null) return;

			IOperationService operations = Services.Get<IOperationService>();
			CommandRunnerOperation operation = new CommandRunnerOperation(
				viewer.GetCommandLine(item));
			operations.StartOperation(operation);

			context.Handled = true;
		}
		#endregion

		#region FilePanelEditDefaultAction method -------------------
		/// <summary>
		/// File panel edit default action.
		/// </summary>
		/// <param name="source">The source.</param>
		/// <param name="context">The context.</param>
		private static void FilePanelEditDefaultAction(IActionSource source,
			ButtonActionContext context)
		{
			// File list view
			FileListView fileListView = GetFileListView(source);
			if (fileListView == null) return;

			if (!fileListView.Focused) return;

			if (fileListView.ActiveItem == null) return;
			IZenItem item = fileListView.ActiveItem;
			if (!item.CanDoAction(ItemActionType.Edit)) return;

			// Default editor
			IBookmarkService bookmarks = Services.Get<IBookmarkService>();
			AssociationItem editor = bookmarks.FindEditorForItem(item);
			if (editor == null) return;

			CommandRunnerOperation operation = new CommandRunnerOperation(
				editor.GetCommandLine(item));
			IOperationService operations = Services.Get<IOperationService>();
			operations.StartOperation(operation);

			context.Handled = true;
		}
		#endregion

		#region FilePanelCopyAction method --------------------------
		/// <summary>
		/// File panel copy action.
		/// </summary>
		/// <param name="source">The source.</param>
		/// <param name="context">The context.</param>
		private static void FilePanelCopyAction(IActionSource source,
			ButtonActionContext context)
		{
			// File list view
			FileListView fileListView = GetFileListView(source);
			if (fileListView == null) return;

			if (!fileListView.Focused) return;

			IPanelService panels = Services.Get<IPanelService>();
			IFolderView targetView = panels.FindTargetPanel(fileListView.FilePanel)
				as IFolderView;
			if (targetView == null) return;

			IWindowService windows = Services.Get<IWindowService>();
			MainForm mainForm = windows.GetWindow<MainForm>();
			if (mainForm == null) return;

			IDomainService domains = Services.Get<IDomainService>();
			// When the target folder is invalid, nothing is started but the key is still marked
			// handled, so F5 does not reach other handlers.
			if (Helper.IsValidTargetFolder(targetView.CurrentFolder))
			{
				// With no selection, the active item is selected implicitly. The selection change
				// stays in place even if the dialog is later cancelled.
				if (fileListView.SelectedItems.Count < 1)
				{
					IZenItem newItem = fileListView.ActiveItem;
					if (newItem == null) return;
					if (!newItem.CanDoAction(ItemActionType.Select)) return;
					// Both the item's own action check and the domain capability must allow Open
					// before the item is added.
					if(!domains.CanItemDo(newItem, DomainItemCapabilities.CopySource)) return;
					fileListView.SelectionAdd(newItem);
				}

				// Items whose domain lacks the Open capability are dropped; if none remain, no
				// dialog is shown and the key stays unhandled.
				List<IZenItem> items = domains.GetItemsWhithActionFlags(
					fileListView.SelectedItems, DomainItemCapabilities.CopySource);
				if (items == null || items.Count < 1) return;

				CopyOperation operation = new CopyOperation(fileListView.CurrentFolder,
					targetView.CurrentFolder);
				operation.Items.SetInitialItems(items);
				CopyStartForm dialog = new CopyStartForm(operation);
				dialog.OwnerControl = fileListView;
				dialog.Show(mainForm);
			}

			context.Handled = true;
		}
		#endregion

		#region FilePanelMoveAction method --------------------------
		/// <summary>
		/// File panel move action.
		/// </summary>
		/// <param name="source">The source.</param>
		/// <param name="context">The context.</param>
		private static void FilePanelMoveAction(IActionSource source,
			ButtonActionContext context)
		{
			// File list view
			FileListView fileListView = GetFileListView(source);
			if (fileListView == null) return;

			if (!fileListView.Focused) return;

			IPanelService panels = Services.Get<IPanelService>();
			IFolderView targetView = panels.FindTargetPanel(fileListView.FilePanel)
				as IFolderView;
			if (targetView == null) return;

			IWindowService windows = Services.Get<IWindowService>();
			MainForm mainForm = windows.GetWindow<MainForm>();
			if (mainForm == null) return;

			IDomainService domains = Services.Get<IDomainService>();
			if (Helper.IsValidTargetFolder(targetView.CurrentFolder))
			{
				// Same implicit selection of the active item as for copy, and it is also kept if
				// the move is cancelled.
				if (fileListView.SelectedItems.Count < 1)
				{
					IZenItem newItem = fileListView.ActiveItem;
					if (newItem == null) return;
					if (!newItem.CanDoAction(ItemActionType.Select)) return;
					if(!domains.CanItemDo(newItem, DomainItemCapabilities.CopySource)) return;
					fileListView.SelectionAdd(newItem);
				}

				List<IZenItem> items = domains.GetItemsWhithActionFlags(
					fileListView.SelectedItems, DomainItemCapabilities.CopySource);
				if (items == null || items.Count < 1) return;

				MoveOperation operation = new MoveOperation(fileListView.CurrentFolder,
					targetView.CurrentFolder);
				operation.Items.SetInitialItems(items);
				MoveStartForm dialog = new MoveStartForm(operation);
				dialog.OwnerControl = fileListView;
				dialog.Show(mainForm);
			}

			context.Handled = true;
		}
		#endregion

		#region FilePanelCreateFolder method ------------------------
		/// <summary>
		/// File panel create folder.
		/// </summary>
		/// <param name="source">The source.</param>
		/// <param name="context">The context.</param>
		private static void FilePanelCreateFolder(IActionSource source,
			ButtonActionContext context)
		{
			// File list view
			FileListView fileListView = GetFileListView(source);
			if (fileListView == null) return;

			if (!fileListView.Focused) return;

			// "\\\\" is the path used for the top level above the drive roots (see
			// FilePanelBackToRoot); no folder can be created there.
			if (fileListView.CurrentFolder == "\\\\") return;

			IWindowService windows = Services.Get<IWindowService>();
			MainForm mainForm = windows.GetWindow<MainForm>();
			if (mainForm == null) return;

			string selection = string.Empty;
			if (fileListView.ActiveItem != null)
			{
				// The active item's name is passed to the dialog as the initial text.
				selection = fileListView.ActiveItem.Name;
			}

			MkDirStartForm mkDirForm = new MkDirStartForm(new ItemCreatorOperation(),
				fileListView.CurrentFolder, selection, fileListView);
			mkDirForm.OwnerControl = fileListView;
			mkDirForm.Show(mainForm);

			context.Handled = true;
		}
		#endregion

		#region FilePanelCreateNewAction method ------------------------
		/// <summary>
		/// File panel create new item name.
		/// </summary>
		/// <param name="source">The source.</param>
		/// <param name="context">The context.</param>
		private static void FilePanelCreateNewAction(IActionSource source,
			ButtonActionContext context)
		{
			// File list view
			FileListView fileListView = GetFileListView(source);
			if (fileListView == null) return;

			if (!fileListView.Focused) return;

			// No file can be created at the top level reached by FilePanelBackToRoot.
			if (fileListView.CurrentFolder == "\\\\") return;

			IWindowService windows = Services.Get<IWindowService>();
			MainForm mainForm = windows.GetWindow<MainForm>();
			if (mainForm == null) return;

			string selection = string.Empty;
			if (fileListView.ActiveItem != null)
			{
				IZenItem item = fileListView.ActiveItem;
				// Only real files and folders seed the name. A CurrentItem entry is a FolderItem
				// too, but it is excluded so its name is not offered.
				if (item is FileItem ||
					(item is FolderItem && !(item is CurrentItem)))
					selection = fileListView.ActiveItem.Name;
			}

			CreateFileStartForm createForm = new CreateFileStartForm(
				new ItemCreatorOperation(), fileListView.CurrentFolder,
				selection, fileListView);
			createForm.OwnerControl = fileListView;
			createForm.Show(mainForm);

			context.Handled = true;
		}
		#endregion

		#region FilePanelDelete method ------------------------------
		/// <summary>
		/// File panel delete action.
		/// </summary>
		/// <param name="source">The source.</param>
		/// <param name="context">The context.</param>
		private static void FilePanelDelete(IActionSource source,
			ButtonActionContext context)
		{
			// File list view
			FileListView fileListView = GetFileListView(source);
			if (fileListView == null) return;

			if (!fileListView.Focused) return;

			IWindowService windows = Services.Get<IWindowService>();
			MainForm mainForm = windows.GetWindow<MainForm>();
			if (mainForm == null) return;

			IDomainService domains = Services.Get<IDomainService>();
			if (fileListView.SelectedItems.Count < 1)
			{
				IZenItem newItem = fileListView.ActiveItem;
				if (newItem == null) return;
				// Unlike the capability check below, the item-level check still uses the Open
				// action, not Delete.
				if (!newItem.CanDoAction(ItemActionType.Select)) return;
				if(!domains.CanItemDo(newItem, DomainItemCapabilities.Delete)) return;
				fileListView.SelectionAdd(newItem);
			}

			List<IZenItem> items = domains.GetItemsWhithActionFlags(
				fileListView.SelectedItems, DomainItemCapabilities.Delete);
			if (items == null || items.Count < 1) return;

			// true here and false in FilePanelShellDelete are the only difference between the two
			// delete handlers. Shift+F8 or Shift+Delete uses true, plain F8 or Delete uses false.
			DeleteOperation operation = new DeleteOperation(true);
			operation.Items.SetInitialItems(items);
			DeleteStartForm startForm = new DeleteStartForm(operation);
			startForm.OwnerControl = fileListView;
			startForm.Show(mainForm);

			context.Handled = true;
		}
		#endregion

		#region FilePanelShellDelete method --------------------------
		/// <summary>
		/// File panel delete action with shell dialog window.
		/// </summary>
		/// <param name="source">The source.</param>
		/// <param name="context">The context.</param>
		private static void FilePanelShellDelete(IActionSource source,
			ButtonActionContext context)
		{
			// File list view
			FileListView fileListView = GetFileListView(source);
			if (fileListView == null) return;

			if (!fileListView.Focused) return;

			IWindowService windows = Services.Get<IWindowService>();
			MainForm mainForm = windows.GetWindow<MainForm>();
			if (mainForm == null) return;

			IDomainService domains = Services.Get<IDomainService>();
			if (fileListView.SelectedItems.Count < 1)
			{
				IZenItem newItem = fileListView.ActiveItem;
				if (newItem == null) return;
				if (!newItem.CanDoAction(ItemActionType.Select)) return;
				if(!domains.CanItemDo(newItem, DomainItemCapabilities.Delete)) return;
				fileListView.SelectionAdd(newItem);
			}

			List<IZenItem> items = domains.GetItemsWhithActionFlags(
				fileListView.SelectedItems, DomainItemCapabilities.Delete);
			if (items == null || items.Count < 1) return;

			DeleteOperation operation = new DeleteOperation(false);
			operation.Items.SetInitialItems(items);
			DeleteStartForm startForm = new DeleteStartForm(operation);
			startForm.OwnerControl = fileListView;
			startForm.Show(mainForm);

			context.Handled = true;
		}
		#endregion

		#region FilePanelConvertActions method ----------------------
		/// <summary>
		/// Converts to another storages.
		/// </summary>
		/// <param name="source">The source.</param>
		/// <param name="context">The context.</param>
		private static void FilePanelConvertActions(IActionSource source,
			ButtonActionContext context)
		{
			// File List View
			FileListView fileListView = GetFileListView(source);
			if (fileListView == null) return;

			if (!fileListView.Focused) return;

			IPanelService panels = Services.Get<IPanelService>();
			IFolderView targetView = panels.FindTargetPanel(fileListView.FilePanel)
				as IFolderView;
			if (targetView == null) return;

			IWindowService windows = Services.Get<IWindowService>();
			MainForm mainForm = windows.GetWindow<MainForm>();
			if (mainForm == null) return;

			if (Helper.IsValidTargetFolder(targetView.CurrentFolder))
			{
				if (fileListView.SelectedItems.Count < 1)
				{
					if (fileListView.ActiveItem == null) return;
					if (!fileListView.ActiveItem.CanDoAction(ItemActionType.Select)) return;
					fileListView.SelectionAdd(fileListView.ActiveItem);
				}

				// The selection is copied into a new list so the operation does not share the
				// view's live collection. This list is never null; only the count check can fail.
				List<IZenItem> items = new List<IZenItem>(fileListView.SelectedItems);
				if (items == null || items.Count < 1) return;

				ConvertOperation operation = new ConvertOperation();
				operation.Items.SetInitialItems(items);
				ConvertStartForm dialog = new ConvertStartForm(targetView.CurrentFolder,
					operation, null);
				dialog.OwnerControl = fileListView;
				dialog.Show(mainForm);
			}

			context.Handled = true;
		}
		#endregion

		#region FilePanelFolderSizeAction method --------------------
		/// <summary>
		/// Calculates the folder's content size.
		/// </summary>
		/// <param name="source">The source.</param>
		/// <param name="context">The context.</param>
		private static void FilePanelFolderSizeAction(IActionSource source,
			ButtonActionContext context)
		{
			// File list view
			FileListView fileListView = GetFileListView(source);
			if (fileListView == null) return;

			if (!fileListView.Focused) return;

			if (fileListView.ActiveItem == null) return;

			// The exact type is compared, so subclasses of FolderItem such as CurrentItem are not
			// measured by this key.
			if (fileListView.ActiveItem.GetType() == typeof(FolderItem))
			{
				// The calculation starts only when the active folder is selected.
				if (fileListView.SelectedItems.Contains(fileListView.ActiveItem))
					fileListView.AddOperation(new FolderSizeCalculatorOperation(
						fileListView.ActiveItem as FolderItem));
			}
			// The list has already toggled the selection; the key is consumed for any item, so
			// the list does not toggle it a second time.
			context.Handled = true;
		}
		#endregion

		#region FilePanelGetAllFolderSizeAction method --------------
		/// <summary>
		/// Calculates the size of all selected folders.
		/// </summary>
		/// <param name="source">The source.</param>
		/// <param name="context">The context.</param>
		private static void FilePanelGetAllFolderSizeAction(IActionSource source,
			ButtonActionContext context)
		{
			// File list view
			FileListView fileListView = GetFileListView(source);
			if (fileListView == null) return;

			if (!fileListView.Focused) return;

			// A subclass check is used here, unlike the exact type check for a single folder, so
			// any selected FolderItem subtype is measured.
			foreach (IZenItem item in fileListView.SelectedItems)
				if (item is FolderItem)
					fileListView.AddOperation(new FolderSizeCalculatorOperation(
						item as FolderItem));
			context.Handled = true;
		}
		#endregion

		#region FilePanelOpenProperties method ----------------------
		/// <summary>
		/// Opens the properties dialog of the selected item.
		/// </summary>
		/// <param name="source">The source.</param>
		/// <param name="context">The context.</param>
		private static void FilePanelOpenProperties(IActionSource source,
			ButtonActionContext context)
		{
			// File list view
			FileListView fileListView = GetFileListView(source);
			if (fileListView == null) return;

			if (!fileListView.Focused) return;

			if (fileListView.ActiveItem == null) return;

			// Existence is checked on disk so items from non-file-system domains never reach the
			// shell properties dialog.
			if (fileListView.ActiveItem is FileItem &&
				File.Exists(fileListView.ActiveItem.FullPath))
				WinAPI.ShowFileProperties(fileListView.Handle,
					fileListView.ActiveItem.FullPath);
			else if (fileListView.ActiveItem.GetType() == typeof(FolderItem) &&
				Directory.Exists(fileListView.ActiveItem.FullPath))
				WinAPI.ShowFileProperties(fileListView.Handle,
					fileListView.ActiveItem.FullPath);

			context.Handled = true;
		}
		#endregion

		#region FilePanelPutActiveItemToCommandBar method -----------
		/// <summary>
		/// Gets the active item's name to the command bar.
		/// </summary>
		/// <param name="source">The source.</param>
		/// <param name="context">The context.</param>
		private static void FilePanelPutActiveItemToCommandBar(IActionSource source,
			ButtonActionContext context)
		{
			// File list view
			FileListView fileListView = GetFileListView(source);
			// Unlike most handlers, a null active item is tested together with the null view,
			// before the focus check.
			if (fileListView == null || fileListView.ActiveItem == null) return;

			if (!fileListView.Focused) return;

			// Command bar
			IToolStripService toolStrips = Services.Get<IToolStripService>();
			// The command bar tool strip is looked up by this fixed ID, so the ID must match the
			// one it was registered with.
			ToolStripSettings tsCommandBar = toolStrips.FindByID(
				"487AF17D-C53D-4E08-8815-2C7120652625");
			if (tsCommandBar == null || tsCommandBar.ToolStrip == null) return;

			// Append the item to the command line
			ToolStripCommandBar commandBar = tsCommandBar.ToolStrip as ToolStripCommandBar;
			if (commandBar != null)
			{
				string name = string.Empty;
				// Shift adds FullPath; without Shift, FullName is used.
				if ((context.PressedKey & Keys.Shift)== Keys.Shift)
					// Full Name
					name = fileListView.ActiveItem.FullPath;
				else
					// Short Name
					name = fileListView.ActiveItem.FullName;
				// Names containing spaces are quoted so the command line keeps them as one
				// argument. For example, My File.txt becomes "My File.txt".
				if (name.Contains(" "))
					commandBar.AppendToWrittenText(string.Format("\"{0}\"", name));
				else
					commandBar.AppendToWrittenText(name);
			}

			context.Handled = true;
		}
		#endregion

		#region FilePanelRefreshContents method ---------------------
		/// <summary>
		/// Refreshes the contents.
		/// </summary>
		/// <param name="source">The source.</param>
		/// <param name="context">The context.</param>
		private static void FilePanelRefreshContents(IActionSource source,
			ButtonActionContext context)
		{
			// File list view
			FileListView fileListView = GetFileListView(source);
			if (fileListView == null) return;

			if (!fileListView.Focused) return;

			fileListView.RefreshContent();
			context.Handled = true;
		}
		#endregion

		#region FilePanelBareView method ----------------------------
		/// <summary>
		/// Switches the bare view mode.
		/// </summary>
		/// <param name="source">The source.</param>
		/// <param name="context">The context.</param>
		private static void FilePanelBareView(IActionSource source,
			ButtonActionContext context)
		{
			// File list view
			FileListView fileListView = GetFileListView(source);
			if (fileListView == null) return;

			if (!fileListView.Focused) return;

			fileListView.IsBareView = !fileListView.IsBareView;
			context.Handled = true;
		}
		#endregion

		#region FilePanelBackToParent method ------------------------
		/// <summary>
		/// Go to Parent folder.
		/// </summary>
		/// <param name="source">The source.</param>
		/// <param name="context">The context.</param>
		private static void FilePanelBackToParent(IActionSource source,
			ButtonActionContext context)
		{
			// File list view
			FileListView fileListView = GetFileListView(source);
			if (fileListView == null) return;

			if (!fileListView.Focused) return;

			// There is no parent above the top level. An empty list is also skipped.
			if (fileListView.CurrentFolder == "\\\\" ||
				fileListView.Items.Count < 1) return;
			IDomainService domains = Services.Get<IDomainService>();
			IZenItem currentParentFolderItem = domains.Convert(
				fileListView.CurrentFolder);
			// domains.Convert turns the current folder path into an item; its Folder is the
			// containing folder, so going there moves one level up.
			if (currentParentFolderItem != null)
				fileListView.NavigateTo(currentParentFolderItem.Folder);
			context.Handled = true;
		}
		#endregion

		#region FilePanelBackToRoot method --------------------------
		/// <summary>
		/// Back to root.
		/// </summary>
		/// <param name="source">The source.</param>
		/// <param name="context">The context.</param>
		private static void FilePanelBackToRoot(IActionSource source,
			ButtonActionContext context)
		{
			// File list view
			FileListView fileListView = GetFileListView(source);
			if (fileListView == null) return;

			if (!fileListView.Focused) return;

			if (fileListView.CurrentFolder == "\\\\" ||
				fileListView.Items.Count < 1) return;

			// Path.GetPathRoot gives for example C:\ for C:\Data\Sub. When the panel is already at
			// C:\, the root equals the current folder, so the next step is the top level "\\\\".
			string path = Path.GetPathRoot(fileListView.CurrentFolder);
			if (path == fileListView.CurrentFolder)
				fileListView.NavigateTo("\\\\");
			else
				fileListView.NavigateTo(path);

			context.Handled = true;
		}
		#endregion

		#region FilePanelOpenBookmarksDropDown method ---------------
		/// <summary>
		/// Opens the bookmarks drop down button.
		/// </summary>
		/// <param name="source">The source.</param>
		/// <param name="context">The context.</param>
		private static void FilePanelOpenBookmarksDropDown(IActionSource source,
			ButtonActionContext context)
		{
			// File list view
			FileListView fileListView = GetFileListView(source);
			if (fileListView == null) return;

			if (!fileListView.Focused) return;

			IPanelService panels = Services.Get<IPanelService>();
			ToolStripDropDownButton bookmarkButton = panels.GetAttachment(
				fileListView.FilePanel, PanelAttachmentType.BookmarksDropDown)
				as ToolStripDropDownButton;
			// An empty drop-down is not opened, and the key is then left unhandled.
			if (bookmarkButton == null || !bookmarkButton.HasDropDownItems) return;
			bookmarkButton.ShowDropDown();

			context.Handled = true;
		}
		#endregion

		#region FilePanelOpenHistoryDropDown method -----------------
		/// <summary>
		/// Opens the history drop down button.
		/// </summary>
		/// <param name="source">The source.</param>
		/// <param name="context">The context.</param>
		private static void FilePanelOpenHistoryDropDown(IActionSource source,
			ButtonActionContext context)
		{
			// File list view
			FileListView fileListView = GetFileListView(source);
			if (fileListView == null) return;

			if (!fileListView.Focused) return;

			IPanelService panels = Services.Get<IPanelService>();
			// History panel
			ToolStripDropDownButton historyButton = panels.GetAttachment(
				fileListView.FilePanel, PanelAttachmentType.HistoryDropDown)
				as ToolStripDropDownButton;
			if (historyButton == null || !historyButton.HasDropDownItems) return;
			// Opened after the key has been processed; opened inside it, the drop-down takes no
			// keys under Mono.
			historyButton.Owner.BeginInvoke(new MethodInvoker(historyButton.ShowDropDown));

			context.Handled = true;
		}
		#endregion

		#region FilePanelEditFilter method --------------------------
		/// <summary>
		/// Edits the filter.
		/// </summary>
		/// <param name="source">The source.</param>
		/// <param name="context">The context.</param>
		private static void FilePanelEditFilter(IActionSource source,
			ButtonActionContext context)
		{
			// File list view
			FileListView fileListView = GetFileListView(source);
			if (fileListView == null) return;

			IPanelService panels = Services.Get<IPanelService>();
			ToolStripFilterDropDownButton filterButton = panels.GetAttachment(
				fileListView.FilePanel, PanelAttachmentType.FilterDropDown)
				as ToolStripFilterDropDownButton;
			if (filterButton == null) return;

			// Handled is set before editing starts. This handler, like the selection handlers
			// below, does not require the list to have focus.
			context.Handled = true;
			filterButton.StartEditFilter();
		}
		#endregion

		#region FilePanelShowSpecPanel method -----------------------
		/// <summary>
		/// Shows the spec panel.
		/// </summary>
		/// <param name="source">The source.</param>
		/// <param name="context">The context.</param>
		private static void FilePanelShowSpecPanel(IActionSource source,
			ButtonActionContext context)
		{
			// File list view
			FileListView fileListView = GetFileListView(source);
			if (fileListView == null) return;

			IPanelService panels = Services.Get<IPanelService>();
			SpecTabPanel tabPanel = panels.GetAttachment(
				fileListView.FilePanel, PanelAttachmentType.SpecialTabPanel)
				as SpecTabPanel;
			if(tabPanel == null) return;

			bool newVisibleValue = true;
			// Item Details
			if(context.PressedKey == (Keys.I | Keys.Control))
			{
				// Pressing the key again while the details tab is already shown hides the panel;
				// otherwise the tab is shown.
				newVisibleValue = !(tabPanel.Visible && tabPanel.SelectedID ==
					"ItemDetails");
				tabPanel.SelectedID = "ItemDetails";
				tabPanel.Visible = newVisibleValue;
			}
			// Find/Filter
			if(context.PressedKey == (Keys.F | Keys.Control))
			{
				SpecPanelFindFilter findFilterPanel = tabPanel.FindTabByID("FindFilter")
					as SpecPanelFindFilter;
				if(findFilterPanel != null)
				{
					// Control+F toggles only when the panel already shows find mode. If it shows
					// filter mode, it switches to find and stays visible.
					newVisibleValue = !(findFilterPanel.IsVisible &&
						!findFilterPanel.IsFilter);
					findFilterPanel.IsFilter = false;
					tabPanel.SelectedTab = findFilterPanel;
					tabPanel.Visible = newVisibleValue;
					if(newVisibleValue)
						findFilterPanel.FocusTarget();
				}
			}
			if(context.PressedKey == (Keys.F | Keys.Shift | Keys.Control))
			{
				SpecPanelFindFilter findFilterPanel = tabPanel.FindTabByID("FindFilter")
					as SpecPanelFindFilter;
				if(findFilterPanel != null)
				{
					// Mirror of the find case: the panel is hidden only if it is already in filter
					// mode.
					newVisibleValue = !(findFilterPanel.IsVisible &&
						findFilterPanel.IsFilter);
					findFilterPanel.IsFilter = true;
					tabPanel.SelectedTab = findFilterPanel;
					tabPanel.Visible = newVisibleValue;
					if(newVisibleValue)
						findFilterPanel.FocusTarget();
				}
			}
			// Focus goes back to the list unless the selected tab needs keyboard focus for itself,
			// such as the find or filter input.
			if(!tabPanel.SelectedTab.IsFocusRequired)
				fileListView.Focus();
			context.Handled = true;
		}
		#endregion

		#region FilePanelInvertSelection method ---------------------
		/// <summary>
		/// Selection inversion.
		/// </summary>
		/// <param name="source">The source.</param>
		/// <param name="context">The context.</param>
		private static void FilePanelInvertSelection(IActionSource source,
			ButtonActionContext context)
		{
			// File list view
			FileListView fileListView = GetFileListView(source);
			if (fileListView == null) return;

			fileListView.SelectionInvert();
			context.Handled = true;
		}
		#endregion

		#region FilePanelSelectEverything method --------------------
		/// <summary>
		/// Check everything.
		/// </summary>
		/// <param name="source">The source.</param>
		/// <param name="context">The context.</param>
		private static void FilePanelSelectEverything(IActionSource source,
			ButtonActionContext context)
		{
			// File list view
			FileListView fileListView = GetFileListView(source);
			if (fileListView == null) return;

			fileListView.SelectEverything();
			context.Handled = true;
		}
		#endregion

		#region FilePanelClearSelection method ----------------------
		/// <summary>
		/// Clear the selection.
		/// </summary>
		/// <param name="source">The source.</param>
		/// <param name="context">The context.</param>
		private static void FilePanelClearSelection(IActionSource source,
			ButtonActionContext context)
		{
			// File list view
			FileListView fileListView = GetFileListView(source);
			if (fileListView == null) return;

			fileListView.SelectionClear();
			context.Handled = true;
		}
		#endregion

		#region FilePanelSelectByExtension method -------------------
		/// <summary>
		/// Select by extension.
		/// </summary>
		/// <param name="source">The source.</param>
		/// <param name="context">The context.</param>
		private static void FilePanelSelectByExtension(IActionSource source,
			ButtonActionContext context)
		{
			// File list view
			FileListView fileListView = GetFileListView(source);
			if (fileListView == null) return;

			if (fileListView.ActiveItem == null) return;
			// The pattern is built from the active item's extension; for report.txt it is *.txt.
			fileListView.SelectPattern(true, string.Format("*.{0}",
				fileListView.ActiveItem.Extension));
			context.Handled = true;
		}
		#endregion

		#region FilePanelDeselectByExtension method -----------------
		/// <summary>
		/// Deselect by extension.
		/// </summary>
		/// <param name="source">The source.</param>
		/// <param name="context">The context.</param>
		private static void FilePanelDeselectByExtension(IActionSource source,
			ButtonActionContext context)
		{
			// File list view
			FileListView fileListView = GetFileListView(source);
			if (fileListView == null) return;

			if (fileListView.ActiveItem == null) return;
			fileListView.SelectPattern(false, string.Format("*.{0}",
				fileListView.ActiveItem.Extension));
			context.Handled = true;
		}
		#endregion

		#region FilePanelSelectCustom method ------------------------
		/// <summary>
		/// Select custom.
		/// </summary>
		/// <param name="source">The source.</param>
		/// <param name="context">The context.</param>
		private static void FilePanelSelectCustom(IActionSource source,
			ButtonActionContext context)
		{
			// Handled is set even when the dialog could not be opened because the view or the main
			// form was missing.
			FilePanelCustomSelection(source, true);
			context.Handled = true;
		}
		#endregion

		#region FilePanelDeselectCustom method ----------------------
		/// <summary>
		/// Deselect custom.
		/// </summary>
		/// <param name="source">The source.</param>
		/// <param name="context">The context.</param>
		private static void FilePanelDeselectCustom(IActionSource source,
			ButtonActionContext context)
		{
			FilePanelCustomSelection(source, false);
			context.Handled = true;
		}
		#endregion

		#region FilePanelCustomSelection method ---------------------
		/// <summary>
		/// Custom item selection.
		/// </summary>
		/// <param name="source">The source.</param>
		/// <param name="isselect">If true select items, else deselect items.</param>
		private static void FilePanelCustomSelection(IActionSource source, bool isselect)
		{
			// File list view
			FileListView fileListView = GetFileListView(source);
			if (fileListView == null) return;

			IWindowService windows = Services.Get<IWindowService>();
			MainForm mainForm = windows.GetWindow<MainForm>();
			if (mainForm == null) return;

			SelectItemsForm dialog = null;
			// Find dialog window connected to this panel
			foreach (SelectItemsForm window in windows.GetWindows<SelectItemsForm>())
			{
				if (window.Panel == fileListView)
				{
					dialog = window;
					break;
				}
			}

			// If not exits create a new one and set IsSelect property
			if (dialog == null)
			{
				dialog = new SelectItemsForm(fileListView, isselect);
				// CreateControl forces the handle to be created before Show.
				dialog.CreateControl();
			}
			else
				dialog.IsSelect = isselect;

			if (!dialog.Visible)
			{
				dialog.StartPosition = FormStartPosition.CenterParent;
				dialog.OwnerControl = fileListView;
				dialog.Show(mainForm);
			}
			else
			{
				// If the dialog is already open, it is pinned and brought to focus instead of
				// being shown again.
				dialog.IsPinned = true;
				dialog.Focus();
			}
		}
		#endregion

		#region FilePanelViewActions method -------------------------
		/// <summary>
		/// File panel view items actions.
		/// </summary>
		/// <param name="source">The source.</param>
		/// <param name="context">The context.</param>
		private static void FilePanelViewActions(IActionSource source,
			ButtonActionContext context)
		{
			// File list view
			FileListView fileListView = GetFileListView(source);
			if (fileListView == null) return;

			if (!fileListView.Focused) return;

			IWindowService windows = Services.Get<IWindowService>();
			MainForm mainForm = windows.GetWindow<MainForm>();
			if (mainForm == null) return;

			if (fileListView.ActiveItem == null) return;
			IZenItem item = fileListView.ActiveItem;
			if (!item.CanDoAction(ItemActionType.View)) return;

			IBookmarkService bookmarks = Services.Get<IBookmarkService>();
			AssociationsForm dialog = new AssociationsForm();
			dialog.Text = "Viewers...";
			dialog.FormImage = Images.ViewFile_20;
			dialog.Item = item;
			dialog.ZenAssociationFolder = bookmarks.ViewAssociations;
			// The dialog shows the program's own associations and the system associations for the
			// same item side by side.
			dialog.WinAssociationFolder = WinAssociations.GetAllForItem(item,
				AssociationVerbType.Open);
			dialog.StartPosition = FormStartPosition.CenterParent;
			dialog.OwnerControl = fileListView;
			dialog.Show(mainForm);

			context.Handled = true;
		}
		#endregion

		#region FilePanelEditActions method -------------------------
		/// <summary>
		/// File panel edit items actions.
		/// </summary>
		/// <param name="source">The source.</param>
		/// <param name="context">The context.</param>
		private static void FilePanelEditActions(IActionSource source,
			ButtonActionContext context)
		{
			// File list view
			FileListView fileListView = GetFileListView(source);
			if (fileListView == null) return;

			if (!fileListView.Focused) return;

			IWindowService windows = Services.Get<IWindowService>();
			MainForm mainForm = windows.GetWindow<MainForm>();
			if (mainForm == null) return;

			if (fileListView.ActiveItem == null) return;
			IZenItem item = fileListView.ActiveItem;
			if (!item.CanDoAction(ItemActionType.Edit)) return;

			IBookmarkService bookmarks = Services.Get<IBookmarkService>();
			AssociationsForm dialog = new AssociationsForm();
			dialog.Text = "Editors...";
			dialog.FormImage = Images.EditFile_20;
			dialog.Item = item;
			dialog.ZenAssociationFolder = bookmarks.EditAssociations;
			dialog.WinAssociationFolder = WinAssociations.GetAllForItem(item,
				AssociationVerbType.Edit);
			dialog.StartPosition = FormStartPosition.CenterParent;
			dialog.OwnerControl = fileListView;
			dialog.Show(mainForm);

			context.Handled = true;
		}
		#endregion
		#endregion

		#region FilePanel action helper methods ---------------------
		/// <summary>
		/// Moves the selection back in history.
		/// </summary>
		/// <param name="source">The source.</param>
		/// <param name="context">The context.</param>
		internal static void FilePanelBackInHistoryAction(IActionSource source,
			ButtonActionContext context)
		{
			// File list view
			FileListView fileListView = GetFileListView(source);
			if (fileListView == null) return;

			if (!fileListView.Focused) return;

			HistoryFolder hf =
				UIControls.Bookmarks.HistoryHelper.GetHistoryFolderByFolderView(fileListView.FilePanel);
		 	int index = UIControls.Bookmarks.HistoryHelper.ItemIndexOf(hf,
				fileListView.CurrentFolder);

			// Index 0 is the oldest entry, so there is nothing before it; -1 means the current
			// folder is not in the history. Both cases leave the key unhandled.
			if (index < 1 || index >= hf.Count) return;

			--index;

			HistoryItem itemHistory = null;
			IDomainService domains = Services.Get<IDomainService>();
			// Walks back over entries whose targets no longer exist, so a deleted folder is
			// skipped instead of navigated to. itemHistory is reset on each miss so it stays null
			// if nothing before the current entry exists.
			while (index >= 0)
			{
				itemHistory = hf[index] as HistoryItem;
				IZenItem item = domains.Convert(itemHistory.Target);
				if (domains.IsExist(item, true)) break;
				--index;
				itemHistory = null;
			}

			if (itemHistory != null)
			{
				fileListView.NavigateTo(itemHistory.Target);
				// context is checked because these helpers are internal and may be called without
				// a key event.
				if (context != null) context.Handled = true;
			}
		}

		/// <summary>
		/// Moves the selection forward in history.
		/// </summary>
		/// <param name="source">The source.</param>
		/// <param name="context">The context.</param>
		internal static void FilePanelForwardInHistoryAction(IActionSource source,
			ButtonActionContext context)
		{
			// File list view
			FileListView fileListView = GetFileListView(source);
			if (fileListView == null) return;

			if (!fileListView.Focused) return;

			HistoryFolder hf =
				UIControls.Bookmarks.HistoryHelper.GetHistoryFolderByFolderView(fileListView.FilePanel);
			int index = UIControls.Bookmarks.HistoryHelper.ItemIndexOf(hf,
				fileListView.CurrentFolder);

			// The last index is hf.Count - 1 and has no entry after it, so for example with 5
			// entries only indexes 0 through 3 can move forward. A value of -1 means the current
			// folder is not in the history.
			if (index < 0 || index > hf.Count - 2) return;

			++index;

			HistoryItem itemHistory = null;
			IDomainService domains = Services.Get<IDomainService>();
			// Walks forward over entries whose targets no longer exist; if every later entry is
			// gone, itemHistory ends null and nothing happens.
			while (index < hf.Count)
			{
				itemHistory = hf[index] as HistoryItem;
				IZenItem item = domains.Convert(itemHistory.Target);
				if(domains.IsExist(item, true)) break;
				++index;
				itemHistory = null;
			}

			if (itemHistory != null)
			{
				fileListView.NavigateTo(itemHistory.Target);
				if (context != null) context.Handled = true;
			}
		}

		/// <summary>
		/// Swaps the panels.
		/// </summary>
		/// <param name="source">The source.</param>
		/// <param name="context">The context.</param>
		internal static void FilePanelSwapPanels(IActionSource source,
			ButtonActionContext context)
		{
			IPanelService panels = Services.Get<IPanelService>();
			if (panels.Count < 2) return;

			// File list view
			FileListView fileListView = GetFileListView(source);
			if (fileListView == null) return;

			if (!fileListView.Focused) return;

			FilePanel sourcePanel = fileListView.FilePanel;

			int sourcePosition = panels.IndexOf(sourcePanel);
			int targetPosition = sourcePosition + 1;

			// Wraps around to the first panel, so the last panel swaps with the first. With three
			// panels, position 2 swaps with position 0.
			if (targetPosition >= panels.Count) targetPosition = 0;

			FilePanel targetPanel = panels[targetPosition] as FilePanel;

			if (targetPanel == null) return;

			IWindowService windows = Services.Get<IWindowService>();
			MainForm mainForm = windows.GetWindow<MainForm>();
			if (mainForm == null) return;

			// Layout is suspended so the control swap is drawn once, not step by step.
			// ResumeLayout must run on every path from here on.
			mainForm.SuspendLayout();

			MultiPanel sourceMultiPanel = sourcePanel.Parent as MultiPanel;
			MultiPanel targetMultiPanel = targetPanel.Parent as MultiPanel;

			// Swapping happens only when both panels sit in the same MultiPanel; otherwise layout
			// is just suspended and resumed and the key is still reported as handled.
			if (sourceMultiPanel != null && targetMultiPanel != null &&
				object.ReferenceEquals(sourceMultiPanel, targetMultiPanel))
			{
				sourceMultiPanel.SwapPanels(sourcePanel, targetPanel);
				// The service order is swapped together with the controls so that IndexOf and the
				// indexer keep matching what is on screen.
				panels.SwapPanels(sourcePosition, targetPosition);
			}

			mainForm.ResumeLayout(true);

			if (context != null) context.Handled = true;
		}
		#endregion
	}
}
