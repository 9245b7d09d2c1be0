namespace Engine.Bookmark
{
	/// <summary>
	/// This class represents a hold information about a selected item.
	/// This will be used for historic post processing.
	/// </summary>
	public class SelectionCacheItemMemento : BookmarkItemMemento
	{
        public string Target { get;set;}
	}
}
