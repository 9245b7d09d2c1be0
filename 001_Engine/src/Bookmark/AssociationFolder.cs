using System.Collections.Generic;

namespace Engine.Bookmark
{
	/// <summary>
	/// Holds association items sorted by Order and unique by application path, together with nested
	/// association folders.
	/// </summary>
	public class AssociationFolder : BookmarkFolderBase
	{
		private const string CTitleKey = "association.folder.title";

		public AssociationFolder()
			: base(null)
		{
			// The default title is a key, not display text.
			this.title = CTitleKey;
		}

		public AssociationFolder(string name)
			: base(null)
		{
			this.title = name;
		}

		protected override void AddCore(BookmarkItemBase item)
		{
			AssociationFolder folder = item as AssociationFolder;
			AssociationItem wItem = item as AssociationItem;
			if (folder == null && wItem == null) return;
			if (item.Parent != null) item.Parent.Remove(item);

			if (folder != null)
			{
				this.children.Add(folder);
				folder.Parent = this;
				BookmarkItemBase.NotifyRoot(item, BookmarkChangedType.BookmarkAdded);
			}
			else if (wItem != null)
			{
				// A second item with the same application path is dropped, though it has already
				// been detached from its old parent.
				if (this.FindByItemPath(wItem.ApplicationPath) == null)
				{
					this.InsertByOrder(wItem);
					item.Parent = this;
					BookmarkItemBase.NotifyRoot(item, BookmarkChangedType.BookmarkAdded);
				}
			}
		}

		public override BookmarkItemBase Clone()
		{
			AssociationFolder clone = new AssociationFolder();
            clone.CloneDataFrom(this);
			return clone;
		}

		private AssociationItem FindByItemPath(string itemPath)
		{
			if (string.IsNullOrEmpty(itemPath)) return null;
			AssociationItem ret;
			foreach (var singleItem in this.GetChildren())
			{
				ret = singleItem as AssociationItem;
				if (ret == null)
				{
					continue;
				}
				if (ret.ApplicationPath == itemPath) return ret;
			}
			return null;
		}

		/// <summary>
		/// Inserts before the first item with a higher Order, so items with equal Order keep their
		/// arrival order. Folders are stepped over.
		/// </summary>
		private void InsertByOrder(AssociationItem item)
		{
			if (item == null) return;
			int index = 0;
			var list = this.GetChildren();
			for (; index < list.Length; index++)
			{
				if (list[index] is AssociationItem)
				{
					if (((AssociationItem)list[index]).Order > item.Order) break;
				}
			}
			this.children.Insert(index, item);
		}
	}
}
