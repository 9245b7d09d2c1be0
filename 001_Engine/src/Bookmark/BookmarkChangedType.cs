namespace Engine.Bookmark
{
	public enum BookmarkChangedType
	{
		/// <summary>
		/// No specific event, any change has been occured on the item.
		/// </summary>
		None,

		/// <summary>
		/// A property of the bookmark item has been changed.
		/// </summary>
		DataChanged,

		/// <summary>
		/// The root bookmark is set or changed to another folder.
		/// </summary>
		BookmarkRootSet,

		/// <summary>
		/// A bookmark item was added to a folder.
		/// </summary>
		BookmarkAdded,

		/// <summary>
		/// A single bookmark item was removed. Emptying a whole folder is reported as
		/// BookmarksCleared instead.
		/// </summary>
		BookmarkRemoved,

		/// <summary>
		/// Occurs when the bookmarks of a folder are cleared.
		/// </summary>
		BookmarksCleared,

		/// <summary>
		/// The bookmarks are loaded.
		/// </summary>
		BookmarksLoaded,

		/// <summary>
		/// The order of bookmark in a folder has been changed.
		/// </summary>
		BookmarkIndexChanged,
	}
}
