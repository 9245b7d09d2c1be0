using System.Collections.Generic;
using System.Linq;
using Engine.DataItems;

namespace Engine.Bookmark
{
	/// <summary>
	/// Holds association items sorted by Order and unique by application path, together with nested
	/// association folders.
	/// </summary>
	public class AssociationFolder : BookmarkFolderBase
	{
		private const string CTitleKey = "association.folder.title";

		/// <summary>
		/// The name given at construction; it stays when the title is changed, so the special
		/// folders are found again after a load.
		/// </summary>
		private readonly string id;

		public string ID
		{
			get { return this.id; }
		}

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
			this.id = name;
		}

		protected override void AddCore(BookmarkItemBase item)
		{
			AssociationFolder folder = item as AssociationFolder;
			AssociationItem wItem = item as AssociationItem;
			if (folder == null && wItem == null) return;
			if (wItem != null && this.FindByItemPath(wItem.ApplicationPath) != null) return;
			if (item.Parent != null) item.Parent.Remove(item);

			if (folder != null)
			{
				this.children.Add(folder);
				folder.Parent = this;
				BookmarkItemBase.NotifyRoot(item, BookmarkChangedType.BookmarkAdded);
			}
			else if (wItem != null)
			{
				// A second item with the same application path is dropped and stays with its
				// old parent.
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
			AssociationFolder clone = new AssociationFolder(this.id);
            clone.CloneDataFrom(this);
			return clone;
		}

		/// <summary>
		/// Gets the items of this folder (and, with <paramref name="includeSubFolders"/>, of the folders
		/// in it) that can handle <paramref name="item"/>, the lowest order for that item first.
		/// </summary>
		public AssociationItem[] GetHandlers(IZenItem item, bool includeSubFolders)
		{
			List<AssociationItem> result = new List<AssociationItem>();
			CollectHandlers(item, includeSubFolders, result);
			// OrderBy is stable, so handlers with equal orders keep the folder order.
			return result.OrderBy(h => h.GetOrder(item)).ToArray();
		}

		/// <summary>
		/// Gets the handler with the lowest order for <paramref name="item"/>, or null when no item
		/// of this folder or its sub folders can handle it.
		/// </summary>
		public AssociationItem GetHandler(IZenItem item)
		{
			AssociationItem[] handlers = GetHandlers(item, true);
			return handlers.Length > 0 ? handlers[0] : null;
		}

		/// <summary>
		/// Gets the first association item of the folder, whatever it handles.
		/// </summary>
		public AssociationItem GetDefaultHandler()
		{
			foreach (var singleItem in this.GetChildren())
			{
				AssociationItem ret = singleItem as AssociationItem;
				if (ret != null) return ret;
			}
			return null;
		}

		private void CollectHandlers(IZenItem item, bool includeSubFolders, List<AssociationItem> result)
		{
			foreach (var singleItem in this.GetChildren())
			{
				AssociationItem assoc = singleItem as AssociationItem;
				if (assoc != null)
				{
					if (assoc.CanHandle(item)) result.Add(assoc);
					continue;
				}
				AssociationFolder folder = singleItem as AssociationFolder;
				if (folder != null && includeSubFolders)
					folder.CollectHandlers(item, true, result);
			}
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
