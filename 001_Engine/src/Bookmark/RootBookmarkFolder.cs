namespace Engine.Bookmark
{
	/// <summary>
	/// This class represents the RootFolder in the BookmarkService.
	/// All navigation steps will start with the DefaultRoot and end in
	/// the CurrentRoot.
	/// </summary>
	public partial class RootBookmarkFolder : BookmarkFolderBase
	{
		/// <summary>
		/// Accepts any item, detaching it from its old parent first. Adding to children directly
		/// avoids a second notification.
		/// </summary>
		protected override void AddCore(BookmarkItemBase item)
		{
			if (item.Parent != null) item.Parent.Remove(item);
			this.children.Add(item); //do not use this.Add(); This is not for notification
			item.Parent = this;
			NotifyRoot(item, BookmarkChangedType.BookmarkAdded);
		}
	}
}
