/*
 * Supplies the default look of a bookmark item: menu and title texts from resource strings, a
 * small image chosen per item by subclasses (falling back to defaultImage), every item enabled,
 * and no custom tool strip item.
 */
using Engine.Bookmark;
using Resources;
using System.Windows.Forms;

using Img = Resources.Images;

namespace UIControls.Bookmarks.Appearances
{
	public abstract class BookmarkAppearanceBase
	{
		public virtual string AddMenuItemText { get { return Strings.ManageBookmarksForm_Editors.BookmarkItem_NewMenuItem; } }
		public virtual string NewItemTitle { get { return Strings.ManageBookmarksForm_Editors.BookmarkItemDefaultTitle; } }

		protected System.Drawing.Image defaultImage = null;

		public BookmarkAppearanceBase()
		{ }

		/// <summary>
		/// کشیدن تصویز کوچک آیتم بوکمارک
		/// </summary>
		/// <param name="item">آیتم بوکمارک</param>
		protected virtual System.Drawing.Image GetSmallImageInternal(BookmarkItemBase item) { return defaultImage; }

		/// <summary>
		/// A null item returns null before the virtual call, so overrides of GetSmallImageInternal
		/// always receive a non-null item.
		/// </summary>
		public System.Drawing.Image GetSmallImage(BookmarkItemBase item) { if(item == null) return null; else return GetSmallImageInternal(item); }

		public virtual bool IsEnabled(BookmarkItemBase item)
		{
			return true;
		}

		public virtual ToolStripItem GetToolStripItem(BookmarkItemBase item)
		{
			return null;
		}
	}
}
