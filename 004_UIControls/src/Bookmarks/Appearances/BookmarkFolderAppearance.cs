/*
 * Appearance for ordinary bookmark folders. It sets the folder image as the default image and
 * returns localized texts for the menu entry that adds a new folder and for the title a new folder
 * starts with.
 */
using System;
using Engine.Bookmark;
using Resources;

namespace UIControls.Bookmarks.Appearances
{
	/// <summary>
	/// Describes how folder bookmark item looks
	/// </summary>
	internal class BookmarkFolderAppearance : BookmarkAppearanceBase
	{
		#region Constructor

		public BookmarkFolderAppearance()
		{
			defaultImage = Images.Bookmark_Folder_16;
		}

		#endregion Constructor

		public override String AddMenuItemText
		{
			get
			{
				return Strings.ManageBookmarksForm_Editors.BookmarkFolder_NewMenuItem;
			}
		}

		public override String NewItemTitle
		{
			get
			{
				return Strings.ManageBookmarksForm_Editors.BookmarkFolderDefaultTitle;
			}
		}
	}
}
