/*
 * Lets the user edit the bookmark tree in a floating window, holding most changes until Apply. A
 * TreeView is built from the bookmark service's root folder; each node's Tag holds its bookmark
 * item, and each item's editor data is cached in editorDataCache. Selecting a node loads an editor
 * control from the bookmark UI service into the group box. The toolbar, the add menu and drag and
 * drop record deletions, additions and moves in three pending lists and mark editor data dirty.
 * Apply writes those lists to the folders, calls Update on all cached editor data and rebuilds the
 * tree; Reset calls Reset on them and rebuilds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Engine;
using Engine.Bookmark;
using Resources;
using UIControls;
using UIControls.Bookmarks;
using UIControls.Bookmarks.Editors;
using UIControls.Bookmarks.Appearances;

namespace EvteVia.UI
{
	/// <summary>
	/// Floating window that shows the bookmark tree beside an editor for the selected item, with
	/// Apply, Reset and Close buttons.
	/// </summary>
	public class ManageBookmarksForm : TransparentFloatingForm, ITranslatable
	{




		#region Private Data

		private IBookmarkService bookmarkService;

		private IBookmarkUIService uiService;

		/// <summary>
		/// Editor data per bookmark item, filled lazily by GetEditorForTreeNode and never cleared,
		/// so it survives tree rebuilds and Apply and Reset reach every item seen so far. Node
		/// captions come from this data's Title, so edits show in a rebuilt tree.
		/// </summary>
		private Dictionary<BookmarkItemBase, EditorDataBase> editorDataCache = new Dictionary<BookmarkItemBase, EditorDataBase>();

		/// <summary>
		/// Items whose nodes were removed from the tree; Apply detaches each one from its parent
		/// folder.
		/// </summary>
		private List<BookmarkItemBase> itemsDeleted = new List<BookmarkItemBase>();

		/// <summary>
		/// Editor data of created or copied items; Apply adds each item to the folder held by its
		/// tree node's parent at that moment.
		/// </summary>
		private List<EditorDataBase> itemsNew = new List<EditorDataBase>();

		/// <summary>
		/// Editor data of items moved to another node; an entry is never also in itemsNew, and
		/// Apply adds the item to its node's current parent folder.
		/// </summary>
		private List<EditorDataBase> itemsMoved = new List<EditorDataBase>();

		/// <summary>
		/// Editor control now shown in gbEditor; its DataChange event is attached while it is
		/// current and detached before a swap or on close.
		/// </summary>
		private BookmarkItemEditorUIBase currentEditor = null;

		/// <summary>
		/// Root folder of the last tree build, used by AfterSelect to tell top-level items apart.
		/// </summary>
		private RootBookmarkFolder rootItem = null;

		#endregion




		#region Private Inner Classes

		private class BookmarkWrapper
		{
			#region initialize

			public BookmarkWrapper(BookmarkItemBase originalItem)
			{
				this.originalItem = originalItem;
			}

			#endregion



			#region Data

			private readonly BookmarkItemBase originalItem;

			#endregion
		}

		#endregion



		#region initialize

		/// <summary>
		/// Services are fetched before InitializeComponent and Translate because Translate builds
		/// the add menu through CreateMenuItems, which uses both services.
		/// </summary>
		public ManageBookmarksForm()
		{
			bookmarkService = Services.Get<IBookmarkService>();
			uiService = Services.Get<IBookmarkUIService>();

			InitializeComponent();

			Translate();

			// -------------
			// the icons for the editor form
			// -------------

			this.FormImage = Images.ManageBookmarks_20;

			tsbAddItem.Image = Images.BookmarkAdd_16;
			tsbDeleteItem.Image = Images.BookmarkDelete_16;

			tsbMoveUp.Image = Images.ArrowUp_16;
			tsbMoveDown.Image = Images.ArrowDown_16;
			tsbAddToFolder.Image = Images.ArrowIn_16;
			tsbMoveOutOfFolder.Image = Images.ArrowOut_16;
			
			// allow user to move the form if this controls are used
			this.AddControlToMoveBehaviour(gbEditor);
			this.AddControlToMoveBehaviour(toolStrip1);

			// First build of the tree; no node is selected yet, so the editor stays disabled.
			FillTreeView();
		}

		#endregion



		#region Overrider

		/// <summary>
		/// Registers the window with the window service and shows the main form's bookmark button
		/// as checked while this form is open.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			IWindowService wservice = Services.Get<IWindowService>();
			wservice.AddWindow(this);

			UIControls.Helper.SetMainButtonCheckedState("MainForm.ManageBookmarks", true);
		}

		/// <summary>
		/// Undoes OnLoad's registration and detaches the current editor so it no longer raises
		/// changes into this form.
		/// </summary>
		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			base.OnFormClosed(e);

			// unregister from the currently editor
			if (currentEditor != null)
			{
				currentEditor.DataChange -= currentEditor_DataChange;
				currentEditor = null;
			}
			gbEditor.Controls.Clear();

			IWindowService wservice = Services.Get<IWindowService>();
			wservice.RemoveWindow(this);

			UIControls.Helper.SetMainButtonCheckedState("MainForm.ManageBookmarks", false);
		}

		protected override void SetupControlButtons()
		{
			// hide the Maximize button
			SetControlButtonVisibility(ControlButtonType.Minimize, false);
		}

		#endregion




		#region Event Handlers

		/// <summary>
		/// Sets the toolbar state for the new selection and loads its editor. Nodes whose Tag is
		/// not a bookmark item, or items with no behavior, leave everything as it was.
		/// </summary>
		private void tvBookmarks_AfterSelect(object sender, TreeViewEventArgs e)
		{
			BookmarkItemBase item = e.Node.Tag as BookmarkItemBase;

			if (item == null)
				return;

			BookmarkBehaviorBase behavior = bookmarkService.GetBehaviorFor(item);
			if (behavior == null)
				return;

			// check if the item can be deleted based on the item itself
			tsbDeleteItem.Enabled = behavior.CanDelete(item);

			// The root cannot be reordered, so both move buttons are off for it.
			tsbMoveDown.Enabled = tsbMoveUp.Enabled = !(item is RootBookmarkFolder);

			// Moving out needs a grandparent folder, so items directly under the root and the root
			// itself are excluded.
			tsbMoveOutOfFolder.Enabled = (item.Parent != rootItem && item != rootItem);

			tsbAddToFolder.Enabled = CanMoveToPreviousFolder(item);

			// fill the editor
			FillBookmarkData(item);

			// check sub items of the folders that can accept them
			CheckNewItemDropDown();
		}

		/// <summary>
		/// Starts a drag that allows both copy and move; the drop handlers choose between them.
		/// </summary>
		private void tvBookmarks_ItemDrag(object sender, ItemDragEventArgs e)
		{
			// do not drag the root node
			if (e.Item is RootBookmarkFolder)
				return;

			// do the drag
			tvBookmarks.DoDragDrop(e.Item, DragDropEffects.All);
		}

		/// <summary>
		/// Sets the drop effect shown while dragging and mirrors DragDrop's checks so the cursor
		/// matches what a drop would do. A node cannot be dropped on itself or on any node in its
		/// own subtree.
		/// </summary>
		private void tvBookmarks_DragOver(object sender, DragEventArgs e)
		{
			e.Effect = DragDropEffects.None;
			TreeNode dragNode = e.Data.GetData(typeof(TreeNode)) as TreeNode;

			// no drag node
			if (dragNode == null)
				return;

			// get the target node
			TreeNode targetNode = tvBookmarks.GetNodeAt(tvBookmarks.PointToClient(new System.Drawing.Point(e.X, e.Y)));

			// no target node or the target node is the node itself or the target node is one of the children of the drag node
			if (targetNode == null || targetNode == dragNode || IsParent(dragNode, targetNode))
				return;

			// check if target node is able to hold the source node
			if (!CanAdd(targetNode, dragNode, strict: false))
				return;

			// check if the copy or move is requested
			if ((e.KeyState & 8) == 8)
				e.Effect = DragDropEffects.Copy;
			else
				e.Effect = DragDropEffects.Move;
		}

		/// <summary>
		/// Drop runs the same checks as DragOver again, then copies or moves the node. Afterwards
		/// the target's editor data is marked dirty and Apply and Reset are enabled.
		/// </summary>
		private void tvBookmarks_DragDrop(object sender, DragEventArgs e)
		{
			e.Effect = DragDropEffects.None;
			tvBookmarks.Cursor = System.Windows.Forms.Cursors.Default;

			TreeNode dragNode = e.Data.GetData(typeof(TreeNode)) as TreeNode;

			// no drag node
			if (dragNode == null)
				return;

			// get the target node
			TreeNode targetNode = tvBookmarks.GetNodeAt(tvBookmarks.PointToClient(new System.Drawing.Point(e.X, e.Y)));

			// no target node or the target node is the node itself or the target node is one of the children of the drag node
			if (targetNode == null || targetNode == dragNode || IsParent(dragNode, targetNode))
				return;

			// check if target node is able to hold the source node
			if (!CanAdd(targetNode, dragNode, strict: false)) return;

			// get the flag if copy or move is requested
			bool makeCopy = (e.KeyState & 8) == 8;

			// set the appropriate effect
			e.Effect = (makeCopy ? DragDropEffects.Copy : DragDropEffects.Move);

			// do the copy/move
			if (makeCopy)
				CopyNode(dragNode, targetNode);
			else
				MoveNode(dragNode, targetNode);

			// make all of the corresponding folder items data dirty
			SetDirtyEditorByNode(targetNode);
		}

		/// <summary>
		/// Replaces the system drag cursors with the application's copy, move and invalid cursors;
		/// other effects leave the cursor unchanged.
		/// </summary>
		private void tvBookmarks_GiveFeedback(object sender, GiveFeedbackEventArgs e)
		{
			e.UseDefaultCursors = false;

			switch (e.Effect)
			{
				case DragDropEffects.Copy:
					tvBookmarks.Cursor = Resources.Cursors.CopyCursor;
					break;
				case DragDropEffects.Move:
					tvBookmarks.Cursor = Resources.Cursors.MoveCursor;
					break;
				case DragDropEffects.None:
					tvBookmarks.Cursor = Resources.Cursors.InvalidCursor;
					break;
			}
		}

		/// <summary>
		/// Escape cancels the drag, and a cancelled drag puts back the default cursor that
		/// GiveFeedback replaced.
		/// </summary>
		private void tvBookmarks_QueryContinueDrag(object sender, QueryContinueDragEventArgs e)
		{
			if (e.EscapePressed)
				e.Action = DragAction.Cancel;

			if (e.Action == DragAction.Cancel)
				tvBookmarks.Cursor = System.Windows.Forms.Cursors.Default;
		}

		/// <summary>
		/// A drag that ends without a drop can leave a custom cursor set, so any mouse move over
		/// the tree resets it.
		/// </summary>
		private void tvBookmarks_MouseMove(object sender, MouseEventArgs e)
		{
			tvBookmarks.Cursor = System.Windows.Forms.Cursors.Default;
		}

		/// <summary>
		/// Writes the pending changes in order: deletions, then new items, then moved items, then
		/// Update on every cached editor data. The tree is then rebuilt from the service and the
		/// previous selection is found again by its FullPath text.
		/// </summary>
		private void btnApply_Click(object sender, EventArgs e)
		{
			string selectedNodePath = string.Empty;

			if (tvBookmarks.SelectedNode != null)
				selectedNodePath = tvBookmarks.SelectedNode.FullPath;

			// process deleted items
			for (int i = itemsDeleted.Count - 1; i >= 0; --i)
			{
				BookmarkItemBase item = itemsDeleted[i];
				// Items whose parent is already null are skipped, so detaching twice has no
				// effect.
				if (item.Parent != null)
					item.Parent.Remove(item);
			}
			itemsDeleted.Clear();

			// process added items
			for (int i = itemsNew.Count - 1; i >= 0; --i)
			{
				EditorDataBase editorData = itemsNew[i];
				// The target folder is read from the tree node's current parent, so an item
				// dragged again after being added lands where its node ended up.
				TreeNode parent = editorData.TreeNode.Parent;
				BookmarkFolderBase folder = (parent == null ? null : parent.Tag as BookmarkFolderBase);

				if (folder != null)
					folder.Add(editorData.Item);
			}
			itemsNew.Clear();

			// process moved items
			for (int i = itemsMoved.Count - 1; i >= 0; --i)
			{
				EditorDataBase editorData = itemsMoved[i];
				TreeNode parent = editorData.TreeNode.Parent;
				BookmarkFolderBase folder = (parent == null ? null : parent.Tag as BookmarkFolderBase);

				if (folder != null)
					folder.Add(editorData.Item);
			}
			itemsMoved.Clear();

			// process items left
			EditorDataBase[] editorDataItems = new EditorDataBase[editorDataCache.Count];
			editorDataCache.Values.CopyTo(editorDataItems, 0);
			for (int i = 0; i < editorDataItems.Length; ++i)
				editorDataItems[i].Update();

			FillTreeView();

			btnApply.Enabled = btnReset.Enabled = false;

			SelectNodeByPath(selectedNodePath);
		}

		/// <summary>
		/// Discards the pending lists and calls Reset on every cached editor data, then rebuilds
		/// the tree from the service and restores the selection by path.
		/// </summary>
		private void btnReset_Click(object sender, EventArgs e)
		{
			string selectedNodePath = string.Empty;

			if (tvBookmarks.SelectedNode != null)
				selectedNodePath = tvBookmarks.SelectedNode.FullPath;

			// reset the editor data
			EditorDataBase[] editorDataItems = new EditorDataBase[editorDataCache.Count];
			editorDataCache.Values.CopyTo(editorDataItems, 0);

			for (int i = 0; i < editorDataItems.Length; ++i)
				editorDataItems[i].Reset();

			// clear all new/deleted/moved items
			itemsDeleted.Clear();
			itemsNew.Clear();
			itemsMoved.Clear();

			FillTreeView();

			btnApply.Enabled = btnReset.Enabled = false;

			SelectNodeByPath(selectedNodePath);
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void tsbAddItem_ButtonClick(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Removes the node from the tree at once and stages the item for deletion on Apply. It
		/// also drops the item's editor data from the new and moved lists so Apply does not add the
		/// item back.
		/// </summary>
		private void tsbDeleteItem_Click(object sender, EventArgs e)
		{
			TreeNode selectedNode = tvBookmarks.SelectedNode;
			if (selectedNode == null)
				return;

			BookmarkItemBase item = selectedNode.Tag as BookmarkItemBase;
			if (item == null)
				return;

			BookmarkBehaviorBase behavior = bookmarkService.GetBehaviorFor(item);
			if (!behavior.CanDelete(item))
				return;

			selectedNode.Remove();

			itemsDeleted.Add(item);

			EditorDataBase editorData = GetEditorForTreeNode(item);
			if (itemsMoved.Contains(editorData))
				itemsMoved.Remove(editorData);
			if (itemsNew.Contains(editorData))
				itemsNew.Remove(editorData);

			btnApply.Enabled = btnReset.Enabled = true;
		}

		/// <summary>
		/// Moves the node one place up among its siblings and wraps the first to the end. With
		/// three siblings and index 0 selected, targetIndex is 2; after Remove two remain, so
		/// Insert at 2 appends it.
		/// </summary>
		private void tsbMoveUp_Click(object sender, EventArgs e)
		{
			TreeNode selectedNode = tvBookmarks.SelectedNode;
			if (selectedNode == null)
				return;

			TreeNode parentNode = selectedNode.Parent;
			if (parentNode == null || parentNode.Nodes.Count < 2)
				return;

			int targetIndex = selectedNode.Index - 1;
			if (targetIndex < 0)
				targetIndex = parentNode.Nodes.Count - 1;

			selectedNode.Remove();
			parentNode.Nodes.Insert(targetIndex, selectedNode);

			tvBookmarks.SelectedNode = selectedNode;

			// mark parent item data dirty so when the user presses the Apply button the changes will be saved
			SetDirtyEditorByNode(parentNode);
		}

		/// <summary>
		/// Moves the node one place down and wraps the last to the front. With three siblings and
		/// index 2 selected, targetIndex 3 is not below Count 3, so it becomes 0.
		/// </summary>
		private void tsbMoveDown_Click(object sender, EventArgs e)
		{
			TreeNode selectedNode = tvBookmarks.SelectedNode;
			if (selectedNode == null)
				return;

			TreeNode parentNode = selectedNode.Parent;
			if (parentNode == null || parentNode.Nodes.Count < 2)
				return;

			int targetIndex = selectedNode.Index + 1;
			if (targetIndex >= parentNode.Nodes.Count)
				targetIndex = 0;

			selectedNode.Remove();
			parentNode.Nodes.Insert(targetIndex, selectedNode);

			tvBookmarks.SelectedNode = selectedNode;

			// mark parent item data dirty so when the user presses the Apply button the changes will be saved
			SetDirtyEditorByNode(parentNode);
		}

		/// <summary>
		/// Moves the node into the sibling just above it, which must be a folder that accepts it
		/// because the check is strict. The node goes to the end of that folder.
		/// </summary>
		private void tsbAddToFolder_Click(object sender, EventArgs e)
		{
			TreeNode selectedNode = tvBookmarks.SelectedNode;

			if (selectedNode == null || selectedNode.Parent == null || selectedNode.Index < 1)
				return;

			TreeNode folderNode = selectedNode.Parent.Nodes[selectedNode.Index - 1];
			if (folderNode == null)
				return;

			const bool strictCheck = true;
			if (!CanAdd(folderNode, selectedNode, strictCheck))
				return;

			selectedNode.Remove();

			folderNode.Nodes.Add(selectedNode);

			BookmarkItemBase bookmark = (BookmarkItemBase)selectedNode.Tag;
			EditorDataBase editorData = GetEditorForTreeNode(bookmark);
			// Items already staged as new are added on Apply through their current parent node, so
			// they are not also listed as moved.
			if (!itemsNew.Contains(editorData) && !itemsMoved.Contains(editorData))
				itemsMoved.Add(editorData);

			tvBookmarks.SelectedNode = selectedNode;

			btnApply.Enabled = btnReset.Enabled = true;
		}

		/// <summary>
		/// Moves the item out of its folder to the position right after that folder in the
		/// grandparent. This one changes the bookmark folders themselves here, not through the
		/// pending lists, and mirrors the same index in the tree.
		/// </summary>
		private void tsbMoveOutOfFolder_Click(object sender, EventArgs e)
		{
			TreeNode selectedNode = tvBookmarks.SelectedNode;
			if (selectedNode == null)
				return;

			BookmarkItemBase bookmark = (BookmarkItemBase)selectedNode.Tag;

			BookmarkFolderBase folder = bookmark.Parent;
			if (folder == null)
				return;

			BookmarkFolderBase parentFolder = folder.Parent;
			if (parentFolder == null)
				return;

			if (selectedNode.Parent == null || selectedNode.Parent.Parent == null)
				return;

			// Example: the folder at index 1 of a grandparent with 3 items gives targetIndex 2;
			// the clamp to Count only takes effect if IndexOf returns Count or more.
			int targetIndex = parentFolder.IndexOf(folder) + 1;
			if (targetIndex > parentFolder.Count)
				targetIndex = parentFolder.Count;

			folder.Remove(bookmark);
			parentFolder.Insert(targetIndex, bookmark);

			TreeNode sourceNodeParent = selectedNode.Parent;
			TreeNode targetNodeParent = sourceNodeParent.Parent;

			selectedNode.Remove();

			targetNodeParent.Nodes.Insert(targetIndex, selectedNode);

			tvBookmarks.SelectedNode = selectedNode;

			btnApply.Enabled = btnReset.Enabled = true;
		}

		#endregion




		#region Manage Menu/Toolstrip Items

		/// <summary>
		/// Rebuilds the add-item drop-down with one entry per appearance type whose behavior exists
		/// and lets the user create it. Each entry's Tag holds the Type that the click handler and
		/// CheckNewItemDropDown read back.
		/// </summary>
		private void CreateMenuItems()
		{
			tsbAddItem.DropDownItems.Clear();

			Type[] appearanceTypes = uiService.GetAppearanceTypes();

			foreach (Type type in appearanceTypes)
			{
				BookmarkBehaviorBase behavior = bookmarkService.GetBehavior(type);
				if (behavior == null)
					continue;

				// if the user cannot create this item ignore it
				if (!behavior.CanUserCreate)
					continue;

				// get the appearance data
				BookmarkAppearanceBase appearance = uiService.GetAppearance(type, false);

				ToolStripMenuItem tsmi = new ToolStripMenuItem(appearance.AddMenuItemText);
				tsmi.Tag = type;
				tsmi.Click += new EventHandler(tsmiAddItem_Click);

				tsbAddItem.DropDownItems.Add(tsmi);
			}

			CheckNewItemDropDown();
		}

		/// <summary>
		/// Returns null for a null type or a type with no behavior; otherwise the behavior makes
		/// the instance.
		/// </summary>
		private BookmarkItemBase CreateBookmarkItem(Type bookmarkType)
		{
			if (bookmarkType == null)
				return null;

			BookmarkBehaviorBase behavior = bookmarkService.GetBehavior(bookmarkType);
			if (behavior == null)
				return null;

			return behavior.CreateInstance();
		}

		/// <summary>
		/// Creates an item of the menu entry's type under the selected folder. If a non-folder is
		/// selected, its parent folder and parent node are used, and with no selection the root
		/// node is used.
		/// </summary>
		private void tsmiAddItem_Click(object sender, EventArgs e)
		{
			ToolStripMenuItem tsmi = sender as ToolStripMenuItem;
			if (tsmi == null)
				return;

			Type selectedType = tsmi.Tag as Type;
			if (selectedType == null)
				return;

			TreeNode selectedNode = tvBookmarks.SelectedNode;
			if (selectedNode == null)
				selectedNode = tvBookmarks.Nodes[0];

			BookmarkItemBase selectedItem = selectedNode.Tag as BookmarkItemBase;

			if (selectedItem == null)
				return;

			BookmarkFolderBase item = selectedItem as BookmarkFolderBase;
			if (item == null)
			{
				item = selectedItem.Parent;
				if (item == null)
					return;

				selectedNode = selectedNode.Parent;
			}

			// The folder's behavior is asked twice, first by type before creating and again with
			// the created instance; with no behavior, both checks are skipped.
			BookmarkBehaviorBase behavior = bookmarkService.GetBehaviorFor(item);
			if (behavior != null && !behavior.CanAdd(item, selectedType))
				return;

			BookmarkAppearanceBase appearance = uiService.GetAppearance(selectedType, false);

			// The title falls back to the resource default when the appearance is missing or gives
			// an empty NewItemTitle.
			string text = Resources.Strings.ManageBookmarksForm.NewItemDefaultName;
			if (appearance != null)
				text = string.IsNullOrEmpty(appearance.NewItemTitle) ? text : appearance.NewItemTitle;

			BookmarkItemBase newItem = CreateBookmarkItem(selectedType);
			newItem.Title = text;

			if (behavior != null && !behavior.CanAdd(item, newItem))
				return;

			// The new item and its folder are both marked dirty, so Apply and Reset deal with them
			// through the cache.
			EditorDataBase newItemEditorData = GetEditorForTreeNode(newItem);
			newItemEditorData.SetDirty();

			EditorDataBase folderEditorData = GetEditorForTreeNode(item);
			folderEditorData.SetDirty();

			// add an icon for the new node
			TreeNode newNode = new TreeNode(newItem.Title);
			newItemEditorData.TreeNode = newNode;
			// Unlike SetTreeNodeImage, this adds the image without a null check and points the
			// node at the last index of the list.
			tvBookmarks.ImageList.Images.Add(uiService.GetSmallImage(newItem));

			newNode.ImageIndex = tvBookmarks.ImageList.Images.Count - 1;
			newNode.SelectedImageIndex = newNode.ImageIndex;
			newNode.Tag = newItem;

			selectedNode.Nodes.Add(newNode);
			itemsNew.Add(newItemEditorData);

			// Selecting the new node loads its editor through AfterSelect, so currentEditor is
			// already the new item's editor when it gets the focus.
			tvBookmarks.SelectedNode = newNode;

			// set the focus to the current editor
			if (currentEditor != null)
				currentEditor.Focus();

			btnApply.Enabled = btnReset.Enabled = true;
		}

		#endregion




		#region Misc Methods

		/// <summary>
		/// Rebuilds the whole tree from the bookmark service. It clears both nodes and images
		/// because each node adds its own image and uses the list's last index. The cached editor
		/// data is reused, and each one is pointed at its new node.
		/// </summary>
		private void FillTreeView()
		{
			// setup image list if does not exists
			ImageList imageList = tvBookmarks.ImageList;
			if (imageList == null)
			{
				imageList = new ImageList();
				tvBookmarks.ImageList = imageList;
			}

			// clear all items
			imageList.Images.Clear();
			tvBookmarks.Nodes.Clear();

			// set root node image
			rootItem = bookmarkService.RootFolder;

			EditorDataBase editorData = GetEditorForTreeNode(rootItem);

			TreeNode rootNode = new TreeNode(editorData.Title);
			rootNode.Tag = rootItem;
			editorData.TreeNode = rootNode;

			// get the image for this item, if available
			SetTreeNodeImage(rootNode, rootItem);

			FillTreeViewRecursive(rootNode, rootItem);

			// Expanding before adding to the TreeView shows the root's children once the node is
			// added.
			rootNode.Expand();

			// add the root node to the treeview
			tvBookmarks.Nodes.Add(rootNode);

			// disable the editor by default
			gbEditor.Enabled = false;
		}

		/// <summary>
		/// Depth-first: each child's subtree is built before the child is added to its parent node.
		/// </summary>
		private void FillTreeViewRecursive(TreeNode parentNode, BookmarkFolderBase bookmarkFolder)
		{
			if (parentNode == null || bookmarkFolder == null)
				return;

			BookmarkItemBase[] children = bookmarkFolder.GetChildren();

			for (int i = 0; i < children.Length; ++i)
			{
				BookmarkItemBase node = children[i];

				EditorDataBase editorData = GetEditorForTreeNode(node);

				TreeNode newNode = new TreeNode(editorData.Title);
				editorData.TreeNode = newNode;
				newNode.Tag = node;

				// get the image for this item, if available
				SetTreeNodeImage(newNode, node);

				if (node is BookmarkFolderBase)
					FillTreeViewRecursive(newNode, node as BookmarkFolderBase);

				parentNode.Nodes.Add(newNode);
			}
		}

		/// <summary>
		/// Items with no small image get index -1, which shows no image, rather than an index into
		/// the list.
		/// </summary>
		private void SetTreeNodeImage(TreeNode node, BookmarkItemBase item)
		{
			// get the image for this item, if available
			Image image = uiService.GetSmallImage(item);
			if (image != null)
			{
				tvBookmarks.ImageList.Images.Add(image);

				node.ImageIndex = tvBookmarks.ImageList.Images.Count - 1;
				node.SelectedImageIndex = node.ImageIndex;
			}
			else
			{
				node.ImageIndex = -1;
				node.SelectedImageIndex = -1;
			}
		}

		/// <summary>
		/// Shows the editor for an item, or clears and disables the group box when the item is null
		/// or the UI service gives no editor. The UI service gets the current editor and may return
		/// that same instance, in which case the controls are not replaced.
		/// </summary>
		private void FillBookmarkData(BookmarkItemBase bookmarkItem)
		{
			// unregister the current editor
			if (currentEditor != null)
				currentEditor.DataChange -= currentEditor_DataChange;

			BookmarkItemEditorUIBase newEditor = null;

			// no bookmark item
			if (bookmarkItem != null)
				newEditor = uiService.GetEditorUI(GetEditorForTreeNode(bookmarkItem), currentEditor);

			if (newEditor == null)
			{
				// unregister the current editor
				currentEditor = null;

				// clear the group box and disable it
				gbEditor.Controls.Clear();
				gbEditor.Enabled = false;
				return;
			}

			// translate the editor
			newEditor.Translate();

			// properties
			newEditor.Dock = DockStyle.Fill;

			// update current editor
			gbEditor.Enabled = true;
			if (newEditor != currentEditor)
			{
				// replace the current editor
				gbEditor.Controls.Clear();
				gbEditor.Controls.Add(newEditor);

				// update current editor
				currentEditor = newEditor;
			}

			// resize the group box
			if (gbEditor.Width < newEditor.Width)
				gbEditor.Width = newEditor.Width;
			if (gbEditor.Height < newEditor.Height + 30)
				gbEditor.Height = newEditor.Height + 30;

			// register the current editor
			currentEditor.DataChange += new DataChangedHandler(currentEditor_DataChange);
		}

		/// <summary>
		/// Enables each add-menu entry by whether the selected folder's behavior accepts that type.
		/// All entries are enabled when the folder has no behavior, and nothing changes when no
		/// folder is selected.
		/// </summary>
		private void CheckNewItemDropDown()
		{
			if (tvBookmarks.SelectedNode == null)
				return;

			BookmarkFolderBase folder = tvBookmarks.SelectedNode.Tag as BookmarkFolderBase;
			if (folder == null)
				return;

			BookmarkBehaviorBase selectedBehavior = bookmarkService.GetBehaviorFor(folder);

			foreach (ToolStripItem tsmi in tsbAddItem.DropDownItems)
			{
				Type t = tsmi.Tag as Type;
				if (t == null)
					continue;

				tsmi.Enabled = (selectedBehavior == null || selectedBehavior.CanAdd(folder, t));
			}
		}

		/// <summary>
		/// Any editor change enables Apply and Reset. If the change belongs to the selected item,
		/// the node caption is synced from the cached editor data's Title.
		/// </summary>
		private void currentEditor_DataChange(BookmarkItemEditorUIBase sender, BookmarkDataChangedEventArgs args)
		{
			// if data changed we expect that we have changes
			btnApply.Enabled = btnReset.Enabled = true;

			// if title changed then also change the title in the treeview
			TreeNode selectedNode = tvBookmarks.SelectedNode;
			if (selectedNode == null || args.Item == null)
				return;

			// get the item in the selected node
			BookmarkItemBase selectedItem = (BookmarkItemBase)selectedNode.Tag;

			// if not the wanted item return
			if (!ReferenceEquals(selectedItem, args.Item)) return;

			// get the current data in the editor
			EditorDataBase editorData;
			if (editorDataCache.TryGetValue(args.Item, out editorData))
			{
				// get the new title from the current editor
				string newTitle = editorData.Title;
				if (selectedNode.Text != newTitle)
					selectedNode.Text = newTitle;
			}
		}

		#endregion




		#region Helper Method

		/// <summary>
		/// Looks up or creates the cached editor data for an item. Null input, or a null result
		/// from the UI service, returns null and adds nothing to the cache.
		/// </summary>
		private EditorDataBase GetEditorForTreeNode(BookmarkItemBase item)
		{
			if (item == null)
				return null;

			EditorDataBase result = null;

			if (!editorDataCache.TryGetValue(item, out result))
			{
				result = uiService.GetEditorData(item);

				if (result != null)
					editorDataCache.Add(item, result);
			}

			return result;
		}

		/// <summary>
		/// Marks a node's editor data dirty so Apply updates it and Reset restores it, and enables
		/// both buttons.
		/// </summary>
		private void SetDirtyEditorByNode(TreeNode node)
		{
			if (node == null)
				return;

			BookmarkItemBase item = (BookmarkItemBase)node.Tag;

			EditorDataBase editorData = GetEditorForTreeNode(item);
			editorData.SetDirty();

			btnApply.Enabled = btnReset.Enabled = true;
		}

		/// <summary>
		/// Copies a cloned item into the tree: into a folder target as its last child, or else just
		/// after the target in the target's parent. Only the top clone is listed as new; the
		/// children of a cloned folder get nodes and editor data from FillTreeViewRecursive.
		/// </summary>
		private void CopyNode(TreeNode sourceNode, TreeNode targetNode)
		{
			if (sourceNode == null || targetNode == null)
				return;

			BookmarkItemBase sourceItem = sourceNode.Tag as BookmarkItemBase;
			if (sourceItem == null)
				return;

			BookmarkItemBase targetItem = targetNode.Tag as BookmarkItemBase;
			if (targetItem == null || (targetItem.Parent == null && !(targetItem is BookmarkFolderBase)))
				return;

			// create a coppy
			sourceItem = sourceItem.Clone();

			// create treenode for copy
			TreeNode copyNode = new TreeNode(sourceItem.Title);
			copyNode.Tag = sourceItem;

			// set image
			SetTreeNodeImage(copyNode, sourceItem);

			// set editor data
			EditorDataBase editorData = GetEditorForTreeNode(sourceItem);
			editorData.TreeNode = copyNode;

			// set as new item
			itemsNew.Add(editorData);

			// if folder for chidren
			if (sourceItem is BookmarkFolderBase)
				FillTreeViewRecursive(copyNode, sourceItem as BookmarkFolderBase);

			// place the copy into the tree
			if (targetItem is BookmarkFolderBase)
				targetNode.Nodes.Add(copyNode);
			else
				targetNode.Parent.Nodes.Insert(targetNode.Index + 1, copyNode);
		}

		/// <summary>
		/// Reattaches the node under the target and lists its editor data as moved if it is not
		/// already new or moved. A folder target that is the node's own parent puts it first;
		/// another folder gets it last; a non-folder target gets it right after that target.
		/// </summary>
		private void MoveNode(TreeNode sourceNode, TreeNode targetNode)
		{
			if (sourceNode == null || targetNode == null)
				return;

			BookmarkItemBase sourceItem = sourceNode.Tag as BookmarkItemBase;
			if (sourceItem == null)
				return;

			BookmarkItemBase targetItem = targetNode.Tag as BookmarkItemBase;
			if (targetItem == null)
				return;

			TreeNode oldParent = sourceNode.Parent;

			sourceNode.Remove();

			EditorDataBase editorData = GetEditorForTreeNode(sourceItem);
			if (!itemsNew.Contains(editorData) && !itemsMoved.Contains(editorData))
				itemsMoved.Add(editorData);

			if (targetItem is BookmarkFolderBase)
			{
				if (targetNode == oldParent)
					targetNode.Nodes.Insert(0, sourceNode);
				else
					targetNode.Nodes.Add(sourceNode);
			}
			else
			{
				int targetIndex = targetNode.Parent.Nodes.IndexOf(targetNode);
				targetNode.Parent.Nodes.Insert(targetIndex + 1, sourceNode);
			}
		}

		/// <summary>
		///  the path can be found in the TreeNode.FullPath
		/// </summary>
		private void SelectNodeByPath(string path)
		{
			if (string.IsNullOrEmpty(path))
				tvBookmarks.SelectedNode = tvBookmarks.Nodes[0];
			else if (!SelectNodeByPathRecursive(path, tvBookmarks.Nodes[0]))
				tvBookmarks.SelectedNode = tvBookmarks.Nodes[0];
		}

		/// <summary>
		/// Depth-first search below parentNode comparing FullPath, which is made of the node texts
		/// joined by the tree's path separator; parentNode itself is not compared.
		/// </summary>
		private bool SelectNodeByPathRecursive(string path, TreeNode parentNode)
		{
			foreach (TreeNode childNode in parentNode.Nodes)
			{
				if (childNode.FullPath == path)
				{
					tvBookmarks.SelectedNode = childNode;
					return true;
				}

				if (childNode.Nodes.Count > 0)
				{
					if (SelectNodeByPathRecursive(path, childNode))
						return true;
				}
			}

			return false;
		}
		
		/// <summary>
		/// True when node1 is a proper ancestor of node2; drag and drop use it to forbid dropping a
		/// node into its own subtree.
		/// </summary>
		private bool IsParent(TreeNode node1, TreeNode node2)
		{
			// one of them is null
			if (node1 == null || node2 == null)
				return false;

			// check for node1 in the parents of node2
			for (TreeNode parent = node2.Parent; parent != null; parent = parent.Parent)
			{
				// yes it is a parent
				if (parent == node1)
					return true;
			}

			return false;
		}

		/// <summary>
		/// Finds the folder that would receive the node and asks the bookmark service. A folder
		/// target is used itself; a non-folder target uses its parent folder unless strict is set,
		/// in which case the answer is false.
		/// </summary>
		private bool CanAdd(TreeNode targetNode, TreeNode node, bool strict)
		{
			BookmarkItemBase item = node.Tag as BookmarkItemBase;
			BookmarkItemBase targetItem = targetNode.Tag as BookmarkItemBase;

			if (item == null || targetItem == null)
				return false;

			BookmarkFolderBase targetFolder = null;

			if (targetItem is BookmarkFolderBase)
				targetFolder = (BookmarkFolderBase)targetItem;
			else if (!strict)
				targetFolder = targetItem.Parent;
			// if strict is enabled and the target node is not a folder return false
			else
				return false;
            
			// check if it is valid to move the node into the target folder
			return bookmarkService.CanAdd(targetFolder, item);
		}

		/// <summary>
		/// True only when the sibling right before the item is a folder. For parent [A, Folder B,
		/// C] and item C at index 2, item.Parent[1] is a folder, so the result is true; A at index
		/// 0 is false.
		/// </summary>
		private bool CanMoveToPreviousFolder(BookmarkItemBase item)
		{
			if (item == null)
				return false;

			if (item.Parent == null)
				return false;

			if (item.Parent.Count < 2)
				return false;

			int index = item.Parent.IndexOf(item);

			if (index < 1)
				return false;

			return item.Parent[index - 1] is BookmarkFolderBase;
		}
		
		#endregion




		#region ITranslatable
		/// <summary>
		/// Sets all captions from the string resources and rebuilds the add menu, since its entry
		/// texts come from the appearances and are not just relabeled.
		/// </summary>
		public void Translate()
		{
			this.Text = Strings.ManageBookmarksForm.FormTitle;
			gbEditor.Text = Strings.ManageBookmarksForm.EditorGroupBox;
			btnApply.Text = Strings.Forms.ApplyButton;
			btnReset.Text = Strings.Forms.ResetButton;
			btnClose.Text = Strings.Forms.CloseButton;
			tsbAddItem.Text = Strings.ManageBookmarksForm.tsbAddItem;
			tsbDeleteItem.Text = Strings.ManageBookmarksForm.tsbDeleteItem;
			tsbMoveUp.Text = Strings.ManageBookmarksForm.tsbMoveUp;
			tsbMoveDown.Text = Strings.ManageBookmarksForm.tsbMoveDown;
			tsbAddToFolder.Text = Strings.ManageBookmarksForm.tsbAddToFolder;
			tsbMoveOutOfFolder.Text = Strings.ManageBookmarksForm.tsbMoveOutOfFolder;

			CreateMenuItems();

			// translate the current editor
			if (currentEditor != null)
				currentEditor.Translate();
		}
		#endregion

		#region Windows Form Designer generated code

		private System.Windows.Forms.GroupBox gbEditor;

		private System.Windows.Forms.Button btnReset;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.TreeView tvBookmarks;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton tsbDeleteItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton tsbMoveUp;
		private System.Windows.Forms.ToolStripButton tsbMoveDown;
		private System.Windows.Forms.ToolStripSplitButton tsbAddItem;
		private System.Windows.Forms.ToolStripButton tsbAddToFolder;
		private System.Windows.Forms.ToolStripButton tsbMoveOutOfFolder;


		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Releases designer-managed components only when disposing explicitly, before the base
			// form cleans up.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.gbEditor = new System.Windows.Forms.GroupBox();
			this.btnReset = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.btnApply = new System.Windows.Forms.Button();
			this.tvBookmarks = new System.Windows.Forms.TreeView();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.tsbAddItem = new System.Windows.Forms.ToolStripSplitButton();
			this.tsbDeleteItem = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.tsbMoveUp = new System.Windows.Forms.ToolStripButton();
			this.tsbMoveDown = new System.Windows.Forms.ToolStripButton();
			this.tsbAddToFolder = new System.Windows.Forms.ToolStripButton();
			this.tsbMoveOutOfFolder = new System.Windows.Forms.ToolStripButton();
			this.toolStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbEditor
			// 
			this.gbEditor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this.gbEditor.BackColor = System.Drawing.Color.Transparent;
			this.gbEditor.Enabled = false;
			this.gbEditor.Location = new System.Drawing.Point(278, 56);
			this.gbEditor.Name = "gbEditor";
			this.gbEditor.Padding = new System.Windows.Forms.Padding(10, 8, 10, 10);
			this.gbEditor.Size = new System.Drawing.Size(356, 106);
			this.gbEditor.TabIndex = 5;
			this.gbEditor.TabStop = false;
			this.gbEditor.Text = "Edit bookmark data";
			// 
			// btnReset
			// 
			this.btnReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnReset.Enabled = false;
			this.btnReset.Location = new System.Drawing.Point(473, 366);
			this.btnReset.Name = "btnReset";
			this.btnReset.Size = new System.Drawing.Size(75, 23);
			this.btnReset.TabIndex = 7;
			this.btnReset.Text = "Reset";
			this.btnReset.UseVisualStyleBackColor = true;
			this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
			// 
			// btnClose
			// 
			this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Location = new System.Drawing.Point(554, 366);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 23);
			this.btnClose.TabIndex = 8;
			this.btnClose.Text = "Close";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnApply
			// 
			this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnApply.Enabled = false;
			this.btnApply.Location = new System.Drawing.Point(392, 366);
			this.btnApply.Name = "btnApply";
			this.btnApply.Size = new System.Drawing.Size(75, 23);
			this.btnApply.TabIndex = 6;
			this.btnApply.Text = "Apply";
			this.btnApply.UseVisualStyleBackColor = true;
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// tvBookmarks
			// 
			this.tvBookmarks.AllowDrop = true;
			this.tvBookmarks.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.tvBookmarks.FullRowSelect = true;
			this.tvBookmarks.HideSelection = false;
			this.tvBookmarks.Location = new System.Drawing.Point(12, 56);
			this.tvBookmarks.Name = "tvBookmarks";
			this.tvBookmarks.ShowLines = false;
			this.tvBookmarks.Size = new System.Drawing.Size(260, 296);
			this.tvBookmarks.TabIndex = 0;
			this.tvBookmarks.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.tvBookmarks_ItemDrag);
			this.tvBookmarks.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvBookmarks_AfterSelect);
			this.tvBookmarks.DragDrop += new System.Windows.Forms.DragEventHandler(this.tvBookmarks_DragDrop);
			this.tvBookmarks.DragOver += new System.Windows.Forms.DragEventHandler(this.tvBookmarks_DragOver);
			this.tvBookmarks.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.tvBookmarks_GiveFeedback);
			this.tvBookmarks.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.tvBookmarks_QueryContinueDrag);
			this.tvBookmarks.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tvBookmarks_MouseMove);
			// 
			// toolStrip1
			// 
			this.toolStrip1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.toolStrip1.AutoSize = false;
			this.toolStrip1.CanOverflow = false;
			this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
			this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbAddItem,
            this.tsbDeleteItem,
            this.toolStripSeparator1,
            this.tsbMoveUp,
            this.tsbMoveDown,
            this.tsbAddToFolder,
            this.tsbMoveOutOfFolder});
			this.toolStrip1.Location = new System.Drawing.Point(1, 28);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Padding = new System.Windows.Forms.Padding(8, 0, 8, 0);
			this.toolStrip1.Size = new System.Drawing.Size(644, 25);
			this.toolStrip1.TabIndex = 9;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// tsbAddItem
			// 
			this.tsbAddItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbAddItem.Name = "tsbAddItem";
			this.tsbAddItem.Size = new System.Drawing.Size(16, 22);
			this.tsbAddItem.Text = "Add Item";
			this.tsbAddItem.ButtonClick += new System.EventHandler(this.tsbAddItem_ButtonClick);
			// 
			// tsbDeleteItem
			// 
			this.tsbDeleteItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbDeleteItem.Name = "tsbDeleteItem";
			this.tsbDeleteItem.Size = new System.Drawing.Size(23, 22);
			this.tsbDeleteItem.Text = "Delete Item";
			this.tsbDeleteItem.Click += new System.EventHandler(this.tsbDeleteItem_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// tsbMoveUp
			// 
			this.tsbMoveUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbMoveUp.Name = "tsbMoveUp";
			this.tsbMoveUp.Size = new System.Drawing.Size(23, 22);
			this.tsbMoveUp.Text = "Move Up";
			this.tsbMoveUp.Click += new System.EventHandler(this.tsbMoveUp_Click);
			// 
			// tsbMoveDown
			// 
			this.tsbMoveDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbMoveDown.Name = "tsbMoveDown";
			this.tsbMoveDown.Size = new System.Drawing.Size(23, 22);
			this.tsbMoveDown.Text = "Move Down";
			this.tsbMoveDown.Click += new System.EventHandler(this.tsbMoveDown_Click);
			// 
			// tsbAddToFolder
			// 
			this.tsbAddToFolder.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbAddToFolder.Name = "tsbAddToFolder";
			this.tsbAddToFolder.Size = new System.Drawing.Size(23, 22);
			this.tsbAddToFolder.Text = "Add to the previous folder";
			this.tsbAddToFolder.Click += new System.EventHandler(this.tsbAddToFolder_Click);
			// 
			// tsbMoveOutOfFolder
			// 
			this.tsbMoveOutOfFolder.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbMoveOutOfFolder.Name = "tsbMoveOutOfFolder";
			this.tsbMoveOutOfFolder.Size = new System.Drawing.Size(23, 22);
			this.tsbMoveOutOfFolder.Text = "Move out of the folder";
			this.tsbMoveOutOfFolder.Click += new System.EventHandler(this.tsbMoveOutOfFolder_Click);
			// 
			// ManageBookmarksForm
			// 
			this.AcceptButton = this.btnApply;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.BottomBarHeight = 30;
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(646, 393);
			this.Controls.Add(this.toolStrip1);
			this.Controls.Add(this.tvBookmarks);
			this.Controls.Add(this.btnApply);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnReset);
			this.Controls.Add(this.gbEditor);
			this.DrawBottomBar = true;
			this.DrawTitleBar = true;
			this.MinimumSize = new System.Drawing.Size(260, 295);
			this.Name = "ManageBookmarksForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Manage Bookmarks";
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
