/*
 * Fills a combo box with the four bookmark types, each shown with an icon and a localized label,
 * and rebuilds that list whenever it is translated again.
 */
using Engine.Bookmark;
using UIControls.Controls;
using Resources;
using static Resources.Strings;

namespace UIControls.Bookmarks.Controls
{
	public class BookmarkTypeComboBox : AdvancedComboBox<BookmarkType>, ITranslatable
	{
		/// <summary>
		/// Class constructor
		/// </summary>
		public BookmarkTypeComboBox()
			: base()
		{
			Translate();
		}

		/// <summary>
		/// Translate localization
		/// </summary>
		public void Translate()
		{
			if (ResourceHQ.DesignMode)
				return;

			// Keep the current selection so that rebuilding the items with new strings does not
			// lose the user's choice; it is put back once the list is filled again.
			BookmarkType t = this.SelectedItem;

			Items.Clear();

			Items.Add(new AdvancedComboBox<BookmarkType>.ComboBoxItem(Images.Folder_16, ManageBookmarksForm_Editors.TypeItem_GoToFolder, BookmarkType.OpenFolder));
			Items.Add(new AdvancedComboBox<BookmarkType>.ComboBoxItem(Images.File_16, ManageBookmarksForm_Editors.TypeItem_GoToItem, BookmarkType.ActivateItem));
			Items.Add(new AdvancedComboBox<BookmarkType>.ComboBoxItem(Images.File_16, ManageBookmarksForm_Editors.TypeItem_SelectItem, BookmarkType.SelectItem));
			// The start-item entry reuses the file icon with a shortcut overlay so it stands apart
			// from the other file-based entries.
			Items.Add(new AdvancedComboBox<BookmarkType>.ComboBoxItem(Helper.CreateOverlayImage(Images.File_16, Images.Overlay_Shortcut_16), ManageBookmarksForm_Editors.TypeItem_StartItem, BookmarkType.StartItem));

			this.SelectedItem = t;
		}
	}
}
