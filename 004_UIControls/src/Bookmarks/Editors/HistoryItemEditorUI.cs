/*
 * Adds a disabled target text box to the bookmark item editor for history items, filled from the
 * bound HistoryItem and relabeled on Translate.
 */
using System.Windows.Forms;

using Engine.Bookmark;
using Resources;

namespace UIControls.Bookmarks.Editors
{
	public partial class HistoryItemEditorUI : BookmarkItemEditorUIBase
	{
		#region Properties

		public HistoryItem ItemT
		{
			get { return Data.Item as HistoryItem; }
		}

		#endregion

		public HistoryItemEditorUI()
		{
			InitializeComponent();

			this.pbDragAndDrop.Image = Resources.Images.DragDrop_20;
		}


		protected override void RefreshData()
		{
			base.RefreshData();

			var item = ItemT;
			// ItemT uses an as-cast, so it is null when the bound item is missing or not a
			// HistoryItem, and the box is then cleared instead of keeping the previous target.
			if(item == null)
			{
				this.tbTarget.Text = string.Empty;
				return;
			}
			this.tbTarget.Text = item.Target;
		}

		public override void Translate()
		{
			base.Translate();

			this.lTarget.Text = Strings.ManageBookmarksForm_Editors.TargetLabel;
		}
	}
}
