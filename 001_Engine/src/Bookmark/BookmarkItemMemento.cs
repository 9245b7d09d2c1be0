namespace Engine.Bookmark
{
	/// <summary>
	/// Base of the saved states of bookmark items; each kind of item adds the data it needs to be
	/// brought back (see <see cref="SelectionCacheItemMemento"/>).
	/// </summary>
	public class BookmarkItemMemento
	{
	}
}
