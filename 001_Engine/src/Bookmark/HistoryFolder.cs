/*
 * A bookmark folder for HistoryItems and nested HistoryFolders, titled from its zero-based index.
 * Adding an item looks up the HistoryFolderBehavior options for the item limit, with
 * HistoryOptions.CDefaultCountLimit when no options exist. After each add, the oldest children are
 * dropped down to that limit. ApplyItemLimit applies the limit again to the existing children.
 */
namespace Engine.Bookmark
{
	public class HistoryFolder : BookmarkFolderBase
	{
		private const string CTitleFormat = "HistoryFolder {0}";

		public int Index
		{
			get
			{
				return this.index;
			}
			set
			{
				if (this.index != value)
				{
					this.index = value;
					// The title is rebuilt before the notification, so listeners see it: index 2
					// gives "HistoryFolder 3".
					this.ResetTitle();
					NotifyRoot(this, BookmarkChangedType.DataChanged);
				}
			}
		}
		private int index = 0;

		public HistoryFolder(int index)
		{
			this.index = index;
			this.ResetTitle();
		}

		/// <summary>
		/// An explicit title is kept until Index changes, which replaces it with the generated one.
		/// </summary>
		public HistoryFolder(int index, string title)
			: base(title)
		{
			this.index = index;
		}

		protected override void AddCore(BookmarkItemBase item)
		{
			HistoryItem hItem = item as HistoryItem;
			HistoryFolder hFolder = item as HistoryFolder;
			if (hItem == null && hFolder == null) return;
			IBookmarkService service = Services.Get<IBookmarkService>();
			HistoryFolderBehavior behavior = service.GetBehaviorFor<HistoryFolder>() as HistoryFolderBehavior;
			// Without a registered HistoryFolderBehavior, nothing is added.
			if (behavior == null) return;
			int limit = HistoryOptions.CDefaultCountLimit;
			HistoryOptions options = behavior.Options;
			if (options != null)
			{
				limit = options.HistoryItemCountLimit;
			}

			// An item whose target this folder already holds is dropped and stays with its old
			// parent.
			if (hItem != null && this.FindItemByTarget(hItem.Target) != null) return;
			if (item.Parent != null) item.Parent.Remove(item);

			if (hItem != null)
			{
				HistoryItem existingItem = this.FindItemByTarget(hItem.Target);
				if (existingItem == null)
				{
					this.children.Add(item); //do not use this.Add(); This is not for notification
					item.Parent = this;
					// Children are added at the end and removed from the front, so the oldest go
					// first. With a limit of 3 and 3 children, adding a fourth removes the child
					// at index 0. The limit counts all children, folders included.
					this.ShrinkToLimit(limit);
					NotifyRoot(item, BookmarkChangedType.BookmarkAdded);
				}
			}
			else if (hFolder != null)
			{
				// A sub folder is added without applying the item limit.
				this.children.Add(hFolder);
				hFolder.Parent = this;
				NotifyRoot(item, BookmarkChangedType.BookmarkAdded);
			}
		}

		private void ShrinkToLimit(int limit)
		{
			while (this.children.Count > limit) this.children.RemoveAt(0);
		}

		private HistoryItem FindItemByTarget(string target)
		{
			// An empty or null target never matches, so such items are never treated as
			// duplicates.
			if (string.IsNullOrEmpty(target)) return null;
			HistoryItem hItem;
			foreach (BookmarkItemBase item in this.children)
			{
				hItem = item as HistoryItem;
				if (hItem == null) continue;
				if (hItem.Target == target) return hItem;
			}
			return null;
		}

		private void ResetTitle()
		{
			this.title = string.Format(HistoryFolder.CTitleFormat, (this.index + 1));
		}

		public override BookmarkItemBase Clone()
		{
			HistoryFolder item = new HistoryFolder(this.index);
			item.CloneDataFrom(this);
			return item;
		}

		public void ApplyItemLimit()
		{
			IBookmarkService service = Services.Get<IBookmarkService>();
			HistoryFolderBehavior behavior = service.GetBehaviorFor<HistoryFolder>() as HistoryFolderBehavior;
			if (behavior != null)
			{
				int count = children.Count;
				ShrinkToLimit(behavior.Options.HistoryItemCountLimit);
				// BookmarksCleared is sent only when the shrink actually removed children.
				if (count != children.Count) NotifyRoot(this, BookmarkChangedType.BookmarksCleared);
			}
		}
	}
}
