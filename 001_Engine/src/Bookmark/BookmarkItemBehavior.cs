/*
 * Behavior for BookmarkItem: users may create it and edit its title.
 */
namespace Engine.Bookmark
{
	internal sealed class BookmarkItemBehavior : BookmarkBehaviorBase
	{
		public BookmarkItemBehavior()
			: base(typeof(BookmarkItem))
		{
			IsTitleReadOnly = false;
			CanUserCreate = true;
		}

		public override BookmarkItemBase CreateInstance()
		{
			return new BookmarkItem();
		}
	}
}
