using System;
using System.Windows.Forms;

using Engine;
using Engine.Bookmark;
using UIControls.Bookmarks;
using UIControls.Bookmarks.Appearances;

namespace UIControls.ToolStrips
{
	/// <summary>
	/// Tool strip that shows the bookmarks of a tool strip bookmark folder as buttons. The buttons
	/// come from the appearances registered in <see cref="IBookmarkUIService"/>; they call their
	/// item action with this strip as the source.
	/// </summary>
	public class BookmarkToolStrip : ToolStrip, IActionSource
	{
		private BookmarkFolderBase folder;

		/// <summary>
		/// Gets or sets the folder whose bookmarks are shown; setting it rebuilds the buttons.
		/// </summary>
		public BookmarkFolderBase Folder
		{
			get { return folder; }
			set
			{
				folder = value;
				RefreshButtons();
			}
		}

		public BookmarkToolStrip(BookmarkFolderBase folder)
			: base()
		{
			Folder = folder;
		}

		/// <summary>
		/// Rebuilds the buttons from the current content of the folder. Bookmarks whose appearance
		/// gives no tool strip item are left out.
		/// </summary>
		public void RefreshButtons()
		{
			// Bookmark changes may be reported from another thread.
			if (InvokeRequired)
			{
				Invoke(new MethodInvoker(RefreshButtons));
				return;
			}

			SuspendLayout();
			ClearButtons();
			if (folder != null)
			{
				IBookmarkUIService uiService = Services.Get<IBookmarkUIService>();
				for (int i = 0; i < folder.Count; i++)
				{
					BookmarkItemBase item = folder[i];
					BookmarkAppearanceBase appearance = uiService == null ? null : uiService.GetAppearance(item.GetType(), false);
					ToolStripItem button = appearance == null ? null : appearance.GetToolStripItem(item);
					if (button != null)
						Items.Add(button);
				}
			}
			ResumeLayout();
		}

		/// <summary>
		/// Called when the strip is taken away; drops its buttons and its folder.
		/// </summary>
		public void NotifyRemoving()
		{
			folder = null;
			ClearButtons();
		}

		private void ClearButtons()
		{
			while (Items.Count > 0)
			{
				ToolStripItem item = Items[0];
				Items.RemoveAt(0);
				item.Dispose();
			}
		}

		#region IActionSource Members

		public bool CanDoSingleItemAction(SingleItemActionContext context)
		{
			return true;
		}

		public bool CanDoButtonAction(ButtonActionContext context)
		{
			return true;
		}

		public bool CanDoGeneralAction(GeneralActionContext context)
		{
			return true;
		}

		#endregion IActionSource Members
	}
}
