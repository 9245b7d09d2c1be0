/*
 * Governs the bookmark tree's history folders. It decides which items may go into them, keeps a
 * single root history folder among the bookmark root's children, and tracks the history options
 * section of the bookmarks config file. Options are loaded lazily on first read through
 * InitializeSystem. Assigning them moves the item-limit change handler from the old options object
 * to the new one, so a limit change reaches the history subfolders of the root history folder.
 * InitializeRoot repairs the root folder: extra history folders are dropped and a missing one is
 * recreated.
 */
using System;

using Engine.DataItems;
using Engine.Configuration;

namespace Engine.Bookmark
{
	/// <summary>
	/// Behavior type responsible for a HistoryFolder item.
	/// </summary>
	public sealed class HistoryFolderBehavior : BookmarkBehaviorBase
	{
		/// <summary>
		/// ID for history folder. It is important so that application creates a history folder automatically if there's none in the list.
		/// </summary>
		public const int CRootHistoryFolderID = -1;

		private const string CDefaultRootTitle = "History Root";

		/// <summary>
		/// Null until InitializeSystem finds or creates the section, and again after ClearOptions;
		/// the getter below reloads it on the next read.
		/// </summary>
		HistoryOptions historyOptionsCache = null;

		/// <summary>
		/// The options of the history folder.
		/// </summary>
		public HistoryOptions Options
		{
			get
			{
				// When no bookmarks file is available, InitializeSystem sets nothing, so the
				// getter can still return null.
				if(historyOptionsCache == null)
					InitializeSystem();

				return historyOptionsCache;
			}
			private set
			{
				// The reference check keeps the handler from being attached twice when the same
				// object is assigned again.
				if(!object.ReferenceEquals(historyOptionsCache, value))
				{
					if(historyOptionsCache != null)
						historyOptionsCache.HistoryItemCountLimitChanged -= HistoryItemLimit_Changed;

					historyOptionsCache = value;

					if(historyOptionsCache != null)
						historyOptionsCache.HistoryItemCountLimitChanged += HistoryItemLimit_Changed;
				}
			}
		}

		internal void ClearOptions()
		{
			// Going through the setter detaches the limit handler; the next read of Options looks
			// the section up again.
			this.Options = null;
		}

		/// <summary>
		/// Initializes a new instance of the HistoryFolderBehavior class
		/// </summary>
		public HistoryFolderBehavior()
			: base(typeof(HistoryFolder))
		{
			CanUserCreate = false;

			canUserDeleteDefault = false;
			IsTitleReadOnly = true;
		}

		public override BookmarkItemBase CreateInstance()
		{
			return null;
		}

		public override bool CanAdd(BookmarkFolderBase newParent, BookmarkItemBase newChild)
		{
			HistoryFolder parent = newParent as HistoryFolder;
			// The root history folder (Index -1) holds only history folders, any other history
			// folder holds only history items, and non-history parents take nothing. Example: a
			// HistoryItem offered to the folder with Index -1 is refused.
			if(parent == null)
				return false;
			else if(parent.Index == CRootHistoryFolderID)
				return newChild is HistoryFolder;
			else
				return newChild is HistoryItem;
		}

		public override bool CanAdd(BookmarkFolderBase newParent, Type newChildType)
		{
			HistoryFolder parent = newParent as HistoryFolder;
			if(parent == null)
				return false;
			else if(parent.Index == CRootHistoryFolderID)
				return typeof(HistoryFolder).IsAssignableFrom(newChildType);
			else
				return typeof(HistoryItem).IsAssignableFrom(newChildType);
		}

		public override bool CanBeAdded(BookmarkFolderBase newParent, BookmarkItemBase newChild)
		{
			HistoryFolder parent=newParent as HistoryFolder;
			// A history folder may sit either directly under the bookmark root or under the root
			// history folder.
			if(parent==null)
				return( newParent is RootBookmarkFolder);
			else
				return ( parent.Index == CRootHistoryFolderID);
		}

		public override void InitializeSystem()
		{
			ConfigFile file = this.BookmarkService.BookmarksFile;
			if(file == null) return;

			HistoryOptions options = file.GetSectionByID("HistoryOptions") as HistoryOptions;

			// When the file has no HistoryOptions section, a default one is created and added to
			// the file so later lookups find it.
			if(options == null)
			{
				options = new HistoryOptions();
				file.AddConfigSection(options);
			}
			this.Options = options;
		}

		public override void InitializeRoot(RootBookmarkFolder root)
		{
			base.InitializeRoot(root);

			bool foundHistoryFolder = false;

			BookmarkItemBase[] children = root.GetChildren();
			int index = 0;
			// Keeps the first history folder among the root's children and forces its Index to -1;
			// each later one is removed. Example: children [folder, history(Index 3),
			// history(Index -1)] leave history(3) renumbered to -1 and history(-1) removed.
			while(index < children.Length)
			{
				HistoryFolder historyFolder = children[index] as HistoryFolder;
				if(historyFolder == null)
				{
					index++;
					continue;
				}

				if(foundHistoryFolder)
				{
					root.Remove(historyFolder);
					index++;
					continue;
				}

				if(historyFolder.Index != HistoryFolderBehavior.CRootHistoryFolderID)
					historyFolder.Index = HistoryFolderBehavior.CRootHistoryFolderID;

				foundHistoryFolder = true;
				index++;
			}

			if(!foundHistoryFolder)
			{
				// Create a history folder automatically each time!
				// Even if the history folder is removed from the root folder in the user's config file.
				HistoryFolder historyFolder = new HistoryFolder(HistoryFolderBehavior.CRootHistoryFolderID, CDefaultRootTitle);
				root.Add(historyFolder);
			}
		}

		private void HistoryItemLimit_Changed(object sender, EventArgs args)
		{
			HistoryFolder rootHistoryFolder = this.BookmarkService.Get<HistoryFolder>();
			if(rootHistoryFolder == null)
				return;

			// Only direct HistoryFolder children of the root history folder get ApplyItemLimit;
			// other items are skipped.
			foreach(BookmarkItemBase item in rootHistoryFolder.GetChildren())
			{
				HistoryFolder folder = item as HistoryFolder;
				if(folder != null)
					folder.ApplyItemLimit();
			}
		}
	}
}
