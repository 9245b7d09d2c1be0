/*
 * Picks small icons for history folders, with the generic folder icon set in the constructor as
 * the fallback for other items.
 */
using System;

using Engine.Bookmark;
using Resources;

using Img = Resources.Images;

namespace UIControls.Bookmarks.Appearances
{
	internal class HistoryFolderAppearance : BookmarkAppearanceBase
	{
		public HistoryFolderAppearance()
		{ defaultImage = Img.Bookmark_Folder_16; }

		protected override System.Drawing.Image GetSmallImageInternal(Engine.Bookmark.BookmarkItemBase item)
		{
			HistoryFolder hFolder = item as HistoryFolder;
			if(hFolder != null)
			{
				// An Index of -1 marks the history root and gets its own icon; any other index
				// gets the plain history folder icon.
				if(hFolder.Index == -1)
					return Img.Bookmark_HistoryRootFolder_16;
				else
					return Img.Bookmark_HistoryFolder_16;
			}

			return base.GetSmallImageInternal(item);
		}
	}
}
