namespace Engine.Bookmark
{
	public class BookmarkItem : BookmarkItemBase
	{
		//instance construction
		public BookmarkItem()
		{
		}
	}
}
