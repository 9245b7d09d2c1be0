/*
 * Sets the rules for toolstrip bookmark folders and adds static helpers that walk the bookmark
 * tree to find them. The user may create and rename these folders. Each new folder gets a fresh
 * ID. They accept only BookmarkFolder and BookmarkItem children and may sit only directly in a
 * RootBookmarkFolder.
 */
using System;
using System.Collections.Generic;

namespace Engine.Bookmark
{
	/// <summary>
	/// Toolstrip bookmark behavior handler.
	/// </summary>
	public sealed class ToolStripFolderBehavior : BookmarkBehaviorBase
	{
		/// <summary>
		/// New instance.
		/// </summary>
		public ToolStripFolderBehavior() : base(typeof(ToolStripBookmarkFolder))
		{
			IsTitleReadOnly = false;
			CanUserCreate = true;
		}
		
		public override BookmarkItemBase CreateInstance()
		{
			// The "D" format gives 32 hex digits in hyphenated groups, here upper-cased, and
			// FindToolStripFolderById compares IDs with plain case-sensitive equality.
			return new ToolStripBookmarkFolder(Guid.NewGuid().ToString("D").ToUpperInvariant());
		}

		public override bool CanAdd(BookmarkFolderBase newParent, Type newChildType)
		{
			// IsAssignableFrom also admits subclasses of the two types; newParent plays no part.
			if (typeof(BookmarkFolder).IsAssignableFrom(newChildType) || typeof(BookmarkItem).IsAssignableFrom(newChildType))
				return true;
			// by default
			return false;
		}

		public override bool CanAdd(BookmarkFolderBase newParent, BookmarkItemBase newChild)
		{
			// ony those types
			return newChild is BookmarkFolder || newChild is BookmarkItem;
		}

		/// <summary>
		/// The "is" test also admits subclasses of RootBookmarkFolder.
		/// </summary>
		public override bool CanBeAdded(BookmarkFolderBase newParent, BookmarkItemBase newChild)
		{
			// can be placed only into this folder
			return newParent is RootBookmarkFolder;
		}

		#region Tool methods
		/// <summary>
		/// Recursive depth-first search that returns the first match in child order; the starting
		/// folder itself is never tested, and a non-matching toolstrip folder is searched into as
		/// well.
		/// </summary>
		public static ToolStripBookmarkFolder FindToolStripFolderById(BookmarkFolderBase folder, String id)
		{
			if (folder == null)
				return null;
			// iterate over children
			BookmarkItemBase[] children = folder.GetChildren();
			int r = 0;
			while (r < children.Length) {
				// r is advanced before the null test, so continue cannot loop forever on a
				// non-folder child.
				BookmarkFolderBase test = children[r++] as BookmarkFolderBase;
				if (test == null)
					continue;
				if (test is ToolStripBookmarkFolder) {
					ToolStripBookmarkFolder quick = (ToolStripBookmarkFolder)test;
					if (quick.ID == id)
						return quick;
				}
				ToolStripBookmarkFolder ret = FindToolStripFolderById(test, id);
				if (ret != null)
					return ret;
			}
			return null;
		}

		/// <summary>
		/// Iterative walk with an explicit stack, so the result is not in tree order: children are
		/// pushed in order and popped last-first. It includes toolstrip folders nested inside other
		/// toolstrip folders but never the starting folder.
		/// </summary>
		public static ToolStripBookmarkFolder[] FindAllToolStripFolders(BookmarkFolderBase folder)
		{
			if (folder == null)
				return new ToolStripBookmarkFolder[0];
			// get folder items
			List<ToolStripBookmarkFolder> ret = new List<ToolStripBookmarkFolder>();
			// iterate folders
			Stack<BookmarkFolderBase> stack = new Stack<BookmarkFolderBase>();
			stack.Push(folder);
			while (stack.Count != 0) {
				// get the folder to parse
				BookmarkFolderBase curFolder = stack.Pop();
				// iterate children
				BookmarkItemBase[] children = curFolder.GetChildren();
				for (int r = 0; r < children.Length; ++r) {
					BookmarkFolderBase newFolder = children[r] as BookmarkFolderBase;
					if (newFolder == null)
						continue;
					// move deeper
					if (newFolder is ToolStripBookmarkFolder)
						ret.Add((ToolStripBookmarkFolder)newFolder);
					// Every folder is pushed, toolstrip ones included, so nested toolstrip folders
					// are found too.
					stack.Push(newFolder);
				}
			}
			// end
			return ret.ToArray();
		}

		/// <summary>
		/// Returns the item itself when it is a toolstrip folder, otherwise its nearest toolstrip
		/// ancestor, or null if it has none.
		/// </summary>
		public static ToolStripBookmarkFolder FindParentToolStripFolder(BookmarkItemBase item)
		{
			if (item == null)
				return null;
			ToolStripBookmarkFolder workFolder = item as ToolStripBookmarkFolder;
			if (workFolder != null)
				return workFolder;
			// find parent
			BookmarkFolderBase parent = item.Parent;
			while (parent != null) {
				if (parent is ToolStripBookmarkFolder)
					return (ToolStripBookmarkFolder)parent;
				// move up
				parent = parent.Parent;
			}
			return null;
		}
		#endregion
	}
}
