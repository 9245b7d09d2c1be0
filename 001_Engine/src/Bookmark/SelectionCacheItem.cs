namespace Engine.Bookmark
{
	/// <summary>
	/// This class represents a hold information about a selected item.
	/// This will be used for historic post processing.
	/// </summary>
	public class SelectionCacheItem : BookmarkItemBase
	{
		/// <summary>
		/// Setting Target also sets the title, so the bookmark is shown under its target.
		/// </summary>
		private string target;

		public SelectionCacheItem()
		{
		}

		/// <summary>
		/// Creates an entry for the item at <paramref name="target"/>, titled with the same path.
		/// </summary>
		public SelectionCacheItem(string target)
		{
			this.Target = target;
		}

		/// <summary>
		/// Gets or sets the Target of the SelectionCacheItem.
		/// </summary>
		public string Target
		{
			get
			{
				return this.target;
			}
			set
			{
				this.target = value;
				this.title = value;
			}
		}
	}
}
