using System;
using System.Windows.Forms;

using Engine;
using Engine.Bookmark;

namespace UIControls.Bookmarks.Editors
{
	/// <summary>
	/// The data for the editor, that we will use.  This is use to base off all editors.
	/// </summary>
	public abstract class EditorDataBase
	{
		/// <summary>
		/// The item to base this on.
		/// </summary>
		private readonly BookmarkItemBase item;

		/// <summary>
		/// A value indicating if this is dirty or not.
		/// </summary>
		private bool isChanged = false;

		/// <summary>
		/// The tree node.
		/// </summary>
		private TreeNode treeNode;

		/// <summary>
		/// The title of this item.
		/// </summary>
		private string title;

		/// <summary>
		/// A method that, when implemented, will get called when the item is ready to be updated.
		/// </summary>
		protected abstract void UpdateCore();

		/// <summary>
		/// A method that, when implemented, will get called when the item is being reset.  Implement custom code here to handle the reset.
		/// </summary>
		protected abstract void ResetCore();

		/// <summary>
		/// The bookmark item that is being based off of this editor.
		/// </summary>
		public BookmarkItemBase Item { get { return item; } }

		/// <summary>
		/// The tree node.
		/// </summary>
		public TreeNode TreeNode { get { return treeNode; } set { treeNode = value; SetDirty(); } }

		/// <summary>
		/// The title of the current bookmark.
		/// </summary>
		public virtual string Title
		{
			get
			{
				return title;
			}
			set
			{
				if (title != value)
				{
					title = value;
					SetDirty();
				}
			}
		}

		/// <summary>
		/// A value indicating if this is dirty or not.
		/// </summary>
		public bool IsChanged { get { return isChanged; } }

		/// <summary>
		/// A method that can be used to set this in a dirty state.
		/// </summary>
		public void SetDirty()
		{
			isChanged = true;
		}

		/// <summary>
		/// Creates a new bookmark editor.
		/// </summary>
		/// <param name="item">The item to base this off of.</param>
		public EditorDataBase(BookmarkItemBase item)
		{
			if (item == null) throw new ArgumentNullException("item", "The given bookmark item must be a valid instance.");

			this.item = item;

			// Reset runs here, before any derived constructor body, so overrides of
			// GetTitleInternal and ResetCore must not depend on fields the derived constructor
			// sets.
			Reset();
		}

		/// <summary>
		/// A method to be able to update this item.
		/// </summary>
		public void Update()
		{
			// With nothing marked dirty, even the child order is left alone, so a reorder in the
			// tree must call SetDirty (assigning TreeNode does).
			if (!isChanged)
				return;

			this.item.Title = this.title;

			UpdateCore();

			UpdateChildIndices();
			
			// Cleared only after every step completes; if one throws, the entry stays dirty and
			// Update can be retried.
			this.isChanged = false;
		}

		/// <summary>
		/// A method to be able to update the child indices.
		/// </summary>
		protected virtual void UpdateChildIndices()
		{
			var bookmarkFolder = item as BookmarkFolderBase;

			// Moves each child to its tree position in turn. Tree A,B,C with folder B,A,C: A moves
			// to 0, then B and C already match.
			for (int i = 0; i < this.treeNode.Nodes.Count; i++)
			{
				var bookmarkLocation = this.treeNode.Nodes[i].Tag as BookmarkItemBase;

				if (bookmarkFolder.IndexOf(bookmarkLocation) != i)
					// This means that is is not the same.
					bookmarkFolder.ChangeItemIndex(bookmarkLocation, i);
			}
		}

		/// <summary>
		/// A method to be able to reset the data for this bookmark item.
		/// </summary>
		public void Reset()
		{
			this.title = GetTitleInternal();

			this.ResetCore();

			// Cleared after ResetCore, so any SetDirty raised while resetting is discarded.
			isChanged = false;
		}

		/// <summary>
		/// A method to get the title internally.
		/// </summary>
		/// <returns>The title of the bookmark item.</returns>
		protected virtual string GetTitleInternal()
		{
			return this.item.Title;
		}

		/// <summary>
		/// A method that can override the title before sending it off to the bookmark editors.
		/// </summary>
		/// <returns>The title for the editor.</returns>
		protected virtual string GetTitleForEditorCore()
		{
			return this.title;
		}

		/// <summary>
		/// A method that call the other member.
		/// </summary>
		/// <returns>The title for the editor.</returns>
		public string GetTitleForEditor()
		{
			return GetTitleForEditorCore();
		}
	}
}
