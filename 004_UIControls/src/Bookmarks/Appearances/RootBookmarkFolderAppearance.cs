namespace UIControls.Bookmarks.Appearances
{
	/// <summary>
	/// Represents appearance that has only image (and no item management features available)
	/// </summary>
	internal class RootBookmarkFolderAppearance : BookmarkAppearanceBase
	{
		#region Constructor

		public RootBookmarkFolderAppearance()
		{
			defaultImage = Resources.Images.Bookmark_RootFolder_16;
		}

		#endregion Constructor
	}
}
