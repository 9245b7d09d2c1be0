namespace Engine.Bookmark
{
	/// <summary>
	/// Panel bookmark folder type.
	/// </summary>
	public sealed class PanelBookmarkFolder : BookmarkFolderBase
	{
		private const System.String CPanelDefaultTitle = "Panel Bookmarks";
		/// <summary>
		/// New instance.
		/// </summary>
		public PanelBookmarkFolder() : base(CPanelDefaultTitle)
		{
		}

		public override BookmarkItemBase Clone()
		{
			PanelBookmarkFolder folder = new PanelBookmarkFolder();
			folder.CloneDataFrom(this);
			return folder;
		}
	}
}
