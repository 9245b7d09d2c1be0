namespace Engine.Bookmark
{
	/// <summary>
	/// Base of every bookmark: items, folders, history, association and selection cache entries.
	/// Holds the title and the parent folder, and reports changes to the root of its tree.
	/// </summary>
	public abstract class BookmarkItemBase
	{
		#region Fields

		/// <summary>
		/// Subclasses write the field directly where a change must not notify the tree.
		/// </summary>
		protected string title;

		private BookmarkFolderBase parent = null;

		#endregion

		#region Construction

		protected BookmarkItemBase()
		{
		}

		protected BookmarkItemBase(string title)
		{
			this.title = title;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets the title; a real change is reported to the root as DataChanged.
		/// </summary>
		public virtual string Title
		{
			get { return this.title; }
			set
			{
				if (this.title != value)
				{
					this.title = value;
					NotifyRoot(this, BookmarkChangedType.DataChanged);
				}
			}
		}

		/// <summary>
		/// Gets the folder that holds this bookmark; null while it is in no folder. Only the folders
		/// set it.
		/// </summary>
		public BookmarkFolderBase Parent
		{
			get { return this.parent; }
			internal set { this.parent = value; }
		}

		#endregion

		#region Cloneable

		/// <summary>
		/// Returns a copy that is in no folder. Folders and items with data of their own override
		/// this and copy through CloneDataFrom.
		/// </summary>
		public virtual BookmarkItemBase Clone()
		{
			BookmarkItemBase copy = (BookmarkItemBase)this.MemberwiseClone();
			copy.parent = null;
			return copy;
		}

		/// <summary>
		/// Copies the data of <paramref name="copyFrom"/> into this instance; the parent is not copied.
		/// </summary>
		protected virtual void CloneDataFrom(BookmarkItemBase copyFrom)
		{
			this.title = copyFrom.title;
		}

		#endregion

		#region Notification

		/// <summary>
		/// Tells the root folder of the tree that holds <paramref name="item"/> about a change; an
		/// item outside a tree rooted in a <see cref="RootBookmarkFolder"/> notifies nobody.
		/// </summary>
		protected static void NotifyRoot(BookmarkItemBase item, BookmarkChangedType type)
		{
			if (item == null)
				return;

			BookmarkItemBase top = item;
			while (top.parent != null)
				top = top.parent;

			RootBookmarkFolder root = top as RootBookmarkFolder;
			if (root != null)
				root.NotifyHost(new BookmarkEventArgs(item, type));
		}

		#endregion
	}
}
