using System.Collections.Generic;

namespace Engine.Bookmark
{
	/// <summary>
	/// Base of every bookmark folder. Keeps the children in order; each folder type decides in
	/// AddCore which children it takes.
	/// </summary>
	public abstract class BookmarkFolderBase : BookmarkItemBase
	{
		#region Fields

		/// <summary>
		/// The children in display order. Subclasses add to it directly inside AddCore.
		/// </summary>
		protected List<BookmarkItemBase> children = new List<BookmarkItemBase>();

		#endregion

		#region Construction

		protected BookmarkFolderBase()
		{
		}

		protected BookmarkFolderBase(string title)
			: base(title)
		{
		}

		#endregion

		#region Properties

		/// <summary>
		/// Number of direct children.
		/// </summary>
		public int Count
		{
			get { return this.children.Count; }
		}

		/// <summary>
		/// Gets the direct child at <paramref name="index"/>.
		/// </summary>
		public BookmarkItemBase this[int index]
		{
			get { return this.children[index]; }
		}

		#endregion

		#region Children

		/// <summary>
		/// Returns a copy of the children, so the folder may be changed while the result is walked.
		/// </summary>
		public BookmarkItemBase[] GetChildren()
		{
			return this.children.ToArray();
		}

		public int IndexOf(BookmarkItemBase item)
		{
			return this.children.IndexOf(item);
		}

		/// <summary>
		/// Adds <paramref name="item"/> as it suits this folder type; the item leaves its old folder.
		/// </summary>
		public void Add(BookmarkItemBase item)
		{
			if (item == null)
				return;

			AddCore(item);
		}

		public void AddRange(IEnumerable<BookmarkItemBase> items)
		{
			foreach (BookmarkItemBase item in items)
				Add(item);
		}

		/// <summary>
		/// Places <paramref name="item"/> at <paramref name="index"/>, taking it out of its old folder.
		/// </summary>
		public void Insert(int index, BookmarkItemBase item)
		{
			if (item == null)
				return;

			if (item.Parent != null) item.Parent.Remove(item);
			this.children.Insert(index, item);
			item.Parent = this;
			NotifyRoot(item, BookmarkChangedType.BookmarkAdded);
		}

		/// <summary>
		/// Takes <paramref name="item"/> out of this folder. The change is reported while the item
		/// still names this folder as its parent.
		/// </summary>
		public void Remove(BookmarkItemBase item)
		{
			if (item == null || !this.children.Remove(item))
				return;

			NotifyRoot(item, BookmarkChangedType.BookmarkRemoved);
			item.Parent = null;
		}

		/// <summary>
		/// Empties the folder; reported once, as BookmarksCleared of this folder.
		/// </summary>
		public void Clear()
		{
			foreach (BookmarkItemBase child in this.children)
				child.Parent = null;
			this.children.Clear();
			NotifyRoot(this, BookmarkChangedType.BookmarksCleared);
		}

		/// <summary>
		/// Moves a child of this folder to <paramref name="newIndex"/>.
		/// </summary>
		public void ChangeItemIndex(BookmarkItemBase item, int newIndex)
		{
			if (!this.children.Remove(item))
				return;

			this.children.Insert(newIndex, item);
			NotifyRoot(item, BookmarkChangedType.BookmarkIndexChanged);
		}

		/// <summary>
		/// Appends <paramref name="item"/> after detaching it from its old folder. Folders that take
		/// only some kinds of children, or keep an order, override this.
		/// </summary>
		protected virtual void AddCore(BookmarkItemBase item)
		{
			if (item.Parent != null) item.Parent.Remove(item);
			this.children.Add(item);
			item.Parent = this;
			NotifyRoot(item, BookmarkChangedType.BookmarkAdded);
		}

		#endregion
	}
}
