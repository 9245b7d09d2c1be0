namespace Engine.Bookmark
{
	using Engine.Configuration;
	using Engine.DataItems;

	/// <summary>
	/// A service that performs and manages bookmark activities.
	/// </summary>
	public interface IBookmarkService
	{
		/// <summary>
		/// Gets the root bookmark.
		/// </summary>
		RootBookmarkFolder RootFolder { get; set; }

		/// <summary>
		/// Gets the bookmark folder of the specified type.
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <returns></returns>
		T Get<T>() where T : BookmarkFolderBase;

		/// <summary>
		/// Gets the bookmark with the specified ID (association and toolstrip folders carry one)
		/// anywhere in the tree, or null.
		/// </summary>
		BookmarkItemBase GetBookmark(string id);

		/// <summary>
		/// Determines whether a new item defined by its parent folder and an instance of the new item
		/// can be added to the <paramref name="parent"/> folder of the <paramref name="child"/> item.
		/// </summary>
		/// <param name="newParent">The parent.</param>
		/// <param name="newChild">The child item to addd.</param>
		/// <returns>
		/// 	<c>true</c> if this instance can add the new item; otherwise, <c>false</c>.
		/// </returns>
		/// <remarks>
		/// Prior adding any new bookmark items, this method can be called to check whether the new
		/// item satisfies some conditions to get to the <paramref name="parent"/> folder. 
		/// </remarks>
		bool CanAdd(BookmarkFolderBase newParent, BookmarkItemBase newChild);
		/// <summary>
		/// Type-based overload, so a check can run before any instance of the child exists.
		/// </summary>
		bool CanAdd(BookmarkFolderBase newParent, System.Type newChildType);

		/// <summary>
		/// Viewer and editor associations are kept in separate folders, so a file type can map to
		/// different programs for viewing and editing.
		/// </summary>
		AssociationFolder ViewAssociations { get; }
		AssociationFolder EditAssociations { get; }

		/// <summary>
		/// These defaults do not depend on any item. FindViewerForItem and FindEditorForItem choose
		/// per item.
		/// </summary>
		AssociationItem GetDefaultViewer();
		AssociationItem GetDefaultEditor();

		/// <summary>
		/// Item-specific lookups, one for viewers and one for editors.
		/// </summary>
		AssociationItem FindViewerForItem(IZenItem item);
		AssociationItem FindEditorForItem(IZenItem item);

		#region Registrations

		/// <summary>
		/// Registers a specialized instance of the <see cref="BookmarkBehaviorBase"/>.
		/// </summary>
		/// <param name="behavior">The specialized instance of the <see cref="BookmarkBehaviorBase"/>.</param>
		/// <returns>True: specialized registration has been added to the registry.</returns>
		bool RegisterBehavior(BookmarkBehaviorBase behavior);

		/// <summary>
		/// Unregisters a specialized instance, if exists in the registry.
		/// </summary>
		/// <param name="type">The type used at the registration process.</param>
		/// <returns>True: specialized registration has been succeessfully unregistered.</returns>
		bool UnregisterBehavior(System.Type type);
		
		/// <summary>
		/// Gets the specialized <see cref="BookmarkBehaviorBase"/> for the specified type.
		/// </summary>
		/// <param name="type">The type.</param>
		/// <returns>Reference to the required <see cref="BookmarkBehaviorBase"/> or null.</returns>
		BookmarkBehaviorBase GetBehavior(System.Type type);

		/// <summary>
		/// Gets the behavior for the providet <paramref name="item"/>.
		/// </summary>
		/// <param name="item">The bookmark item.</param>
		/// <returns>Reference to the specialized behavior.</returns>
		BookmarkBehaviorBase GetBehaviorFor(BookmarkItemBase item);

		/// <summary>
		/// Gets the behavior for the specified item type.
		/// </summary>
		/// <returns>Reference to the specialized behavior.</returns>
		BookmarkBehaviorBase GetBehaviorFor<T>()
			where T : BookmarkItemBase;

		#endregion

		#region Data

		/// <summary>
		/// Loads all bookmark data from the BookmarkFile.
		/// </summary>
		void Load();

		/// <summary>
		/// Writes the bookmarks into their destination.
		/// </summary>
		void Save();
		
		/// <summary>
		/// Indicates bookmark changes that have not yet been written to BookmarksFile.
		/// </summary>
		bool IsDirty { get; }

		/// <summary>
		/// Gets the config file that stores the bookmarks.
		/// </summary>
		ConfigFile BookmarksFile { get; }
		#endregion
	}
}
