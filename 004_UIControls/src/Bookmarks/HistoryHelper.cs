/*
 * Keeps one history folder for each open panel under a shared history root, matching folders to
 * panels by panel index. Initialize subscribes to panel list changes, which create, remove,
 * renumber or swap those folders so their indexes follow the panel positions. When a panel's
 * current folder changes, its history folder is found through the panel's index and the new folder
 * is added as a history item. The root is fetched from the bookmark service on every access, and
 * lookups return null while there is no root.
 */
using System.Windows.Forms;
using Engine;
using Engine.Bookmark;

namespace UIControls.Bookmarks
{
	/// <summary>
	/// History Helper
	/// </summary>
	public class HistoryHelper
	{
		#region properties
		/// <summary>
		/// Gets the history root
		/// </summary>
		private static Engine.Bookmark.HistoryFolder HistoryRoot
		{
			get
			{
				IBookmarkService service = Services.Get<IBookmarkService>();
				return service.Get<Engine.Bookmark.HistoryFolder>();
			}
		}
		#endregion

		#region static methods
		/// <summary>
		/// Initialize static manager
		/// </summary>
		internal static void Initialize()
		{
			IPanelService panelService = Services.Get<IPanelService>();
			panelService.PanelListChanged += new PanelListChangedHandler(PanelService_PanelListChanged);
		}

		/// <summary>
		/// Current folder changed event handler
		/// </summary>
		internal static void ActivePanel_CurrentFolderChanged(IFolderView sender, FolderChangeEventArgs arg)
		{
			Engine.Bookmark.HistoryFolder historyFolder = GetHistoryFolderByFolderView(sender);
			if (historyFolder != null)
				historyFolder.Add(new HistoryItem(arg.Folder));
		}


		/// <summary>
		/// PanelService PanelList Changed event handler
		/// </summary>
		private static void PanelService_PanelListChanged(PanelListChangedEventArgs args)
		{
			// Without a history root there is nothing to keep in step, so every kind of change is
			// ignored.
			if (HistoryRoot == null)
				return;

			if (args.ChangeType == ListChangedType.Added)
			{
				int index = args.Index;
				Engine.Bookmark.HistoryFolder folder = GetHistoryFolderByIndex(index);
				if (folder == null)
				{
					folder = new Engine.Bookmark.HistoryFolder(index);
					HistoryRoot.Add(folder);
				}
			}
			else if (args.ChangeType == ListChangedType.Removed)
			{
				int index = args.Index;
				Engine.Bookmark.HistoryFolder folder = GetHistoryFolderByIndex(index);
				if (folder != null)
					HistoryRoot.Remove(folder);

				IPanelService ps = Services.Get<IPanelService>();
				// Folders from index+1 up to the current panel count are each moved down one
				// place, so their indexes follow the panels that shifted up after the removal.
				for (int i = index + 1; i < ps.Count; i++)
				{
					folder = GetHistoryFolderByIndex(i);
					if (folder != null)
						folder.Index = index;
					index++;
				}
			}
			else if (args.ChangeType == ListChangedType.Cleared)
			{
				HistoryRoot.Clear();
			}
			else if (args.ChangeType == ListChangedType.PanelSwapped)
			{
				var swappedArg = args as PanelSwapEventArgs;
				if (swappedArg == null)
					return;

				var folder = GetHistoryFolderByIndex(swappedArg.Index);
				var folder2 = GetHistoryFolderByIndex(swappedArg.OldIndex2);

				if (folder != null && folder2 != null)
				{
					// to prevent index conflict
					// set some crazy value to an item
					folder.Index = -10;

					folder2.Index = swappedArg.Index;
					folder.Index = swappedArg.OldIndex2;
				}
			}
		}
		
		/// <summary>
		/// Gets History Item folder by index
		/// </summary>
		public static Engine.Bookmark.HistoryFolder GetHistoryFolderByIndex(int index)
		{
			// Linear scan of the root's children: children that are not history folders are
			// skipped, and the first folder with a matching index wins.
			if (HistoryRoot == null)
				return null;

			foreach (var item in HistoryRoot.GetChildren())
			{
				var folder = item as Engine.Bookmark.HistoryFolder;
				if (folder != null
					&& folder.Index == index)
					return folder;
			}

			return null;
		}

		/// <summary>
		/// Gets history bookmark by folderview object
		/// </summary>
		public static Engine.Bookmark.HistoryFolder GetHistoryFolderByFolderView(IFolderView folderView)
		{
			IPanelService ps = Services.Get<IPanelService>();
			// A view that the panel service does not find gives a negative index, and so null.
			int index = ps.IndexOf(folderView as Control);
			if (index >= 0)
			{
				return GetHistoryFolderByIndex(index);
			}
			return null;
		}

		/// <summary>
		/// index of item folder
		/// </summary>
		public static int ItemIndexOf(Engine.Bookmark.HistoryFolder folder, string target)
		{
			if (folder == null
				|| string.IsNullOrEmpty(target))
				return -1;
			
			// The returned position counts every child of the folder, not only history items; a
			// null folder, an empty target or no exact match gives -1.
			for (int i = 0; i < folder.Count; i++)
			{
				var item = folder[i] as HistoryItem;
				if (item == null)
					continue;
				
				if (item.Target == target)
					return i;

			}

			return -1;
		}
		#endregion
	}
}
