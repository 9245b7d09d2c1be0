namespace Engine.Bookmark
{
	/// <summary>
	/// A service that performs external calls to the Bookmark service.
	/// </summary>
	internal interface IBookmarkHost
	{
		/// <summary>
		/// Notifies an event in order to synchronize data across various data sources.
		/// </summary>
		/// <param name="args">The arguments.</param>
		/// <remarks>The service itself invokes this method at each event raised internally.</remarks>
		void NotifyChanged(BookmarkEventArgs args);
	}
}
