/*
 * Appearance for tool-strip bookmark folders. It uses the same default folder image as ordinary
 * folders, but returns its own localized texts for the add-menu entry and for the default title of
 * a new tool-strip folder.
 */
using System;
using Engine.Bookmark;
using Resources;

namespace UIControls.Bookmarks.Appearances
{
	/// <summary>
	/// Describes how folder bookmark item looks
	/// </summary>
	class ToolStripBookmarkFolderAppearance : BookmarkAppearanceBase
	{
		#region Constructor

		public ToolStripBookmarkFolderAppearance()
		{
			defaultImage = Images.Bookmark_Folder_16;
		}

		#endregion Constructor

		public override String AddMenuItemText
		{
			get
			{
				return Strings.ManageBookmarksForm_Editors.ToolStripBookmarkFolder_NewMenuItem;
			}
		}

		public override String NewItemTitle
		{
			get
			{
				return Strings.ManageBookmarksForm_Editors.ToolStripBookmarkFolderDefaultTitle;
			}
		}
	}
}
