namespace Engine.Bookmark
{
	/// <summary>
	/// Contains the root bookmark folder for the bookmark host.
	/// </summary>
	public sealed partial class RootBookmarkFolder : BookmarkFolderBase
	{
		const string CPanelDefaultTitle = "Root Folder";

		#region Data members

		/// <summary>
		/// Null until SetHost is called; notifications sent before then are dropped.
		/// </summary>
		IBookmarkHost host = null;
		#endregion

		#region Construction

		/// <summary>
		/// Custom constructor
		/// </summary>
		public RootBookmarkFolder() : base(CPanelDefaultTitle)
		{
		}
		#endregion

		#region Methods
		/// <summary>
		/// Sets the host of the object containing settings and additinal data for bookmark panels.
		/// </summary>
		/// <param name="newHost">New host object.</param>
		internal void SetHost(IBookmarkHost newHost)
		{
			host = newHost;
		}


		/// <summary>
		/// Sends a notification to the host object to let it know that something has changed under it.
		/// This is used to refresh all panels contained by the host.
		/// </summary>
		/// <param name="args">The additional data provided by the notifying element.</param>
		internal void NotifyHost(BookmarkEventArgs args)
		{
			if(host != null) host.NotifyChanged(args);
		}
		#endregion

		/// <summary>
		/// Creates a clone of the object.
		/// </summary>
		/// <returns>Cloned object.</returns>
		public override BookmarkItemBase Clone()
		{
			// The host is not cloned, so a cloned root notifies nobody until SetHost is called.
			RootBookmarkFolder clone = new RootBookmarkFolder();
			clone.CloneDataFrom(this);
			return clone;
		}
	}
}
