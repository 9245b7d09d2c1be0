namespace UIControls.Bookmarks.Appearances
{
	/// <summary>
	/// Represents appearance that has only image (and no item management features available)
	/// </summary>
	class PanelBookmarkFolderAppearance : BookmarkAppearanceBase
	{
		#region Constructor

		public PanelBookmarkFolderAppearance()
		{
			defaultImage = Resources.Images.Bookmark_PanelFolder_16;
		}

		#endregion Constructor
	}
}
