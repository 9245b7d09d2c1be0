/*
 * A toolstrip bookmark folder is created with a fixed default title and keeps an identifier. Clone
 * passes that identifier to the new folder before copying the remaining data.
 */
namespace Engine.Bookmark {
	public class ToolStripBookmarkFolder : BookmarkFolderBase {
		#region Fields
		private const string CToolstripDefaultTitle = "Toolstrip Bookmarks";
		private readonly string id = string.Empty;
		#endregion

		#region Properties
		public string ID { get { return id; } }
		#endregion

		#region Ctor
		public ToolStripBookmarkFolder(string id) : base(CToolstripDefaultTitle) { this.id = id; }
		#endregion

		#region BookmarkBase overrides
		public override BookmarkItemBase Clone() {
			var newItem = new ToolStripBookmarkFolder(id);
			newItem.CloneDataFrom(this);
			return newItem;
		}
		#endregion
	}
}
