using System.Collections.Generic;
using Engine.Operations;
using Engine.DataItems;

namespace Engine.Bookmark
{
	public static class AssociationServices
	{
		/// <summary>
		/// Gets all registered bookmarks of the AssociationFolder matching to the passed item.
		/// </summary>
		public static AssociationFolder GetMyAssociationsFor(IZenItem item)
		{
			IBookmarkService service = Services.Get<IBookmarkService>();
			AssociationsRootFolder root = (service.GetBookmark("associations") as AssociationsRootFolder);

			if (root != null)
			{
				List<AssociationItem> itemRes = new List<AssociationItem>();
				List<AssociationFolder> folderRes = new List<AssociationFolder>();

				AssociationItem assoc;
				AssociationFolder folder;
				foreach (var singleChild in root.GetChildren())
				{
					assoc = singleChild as AssociationItem;
					if (assoc != null && assoc.CanHandle(item)) itemRes.Add(assoc);
					folder = singleChild as AssociationFolder;
					if (folder != null && folder.GetHandler(item) != null) folderRes.Add(folder);
				}

				if (folderRes.Count > 0 || itemRes.Count > 0)
				{
					// The handlers of matching folders are added before items, as copies, because
					// Add detaches an item from its old parent, which would alter the stored tree.
					AssociationFolder ret = new AssociationFolder();
					foreach (var single in folderRes) foreach (var handler in single.GetHandlers(item, true)) ret.Add(handler.Clone());
					foreach (var single in itemRes) ret.Add(single.Clone());
					return ret;
				}
			}

			return null;
		}
	}
}
