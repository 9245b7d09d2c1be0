using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;

using Engine.Configuration;
using Engine.DataItems;

namespace Engine.Bookmark
{
	/// <summary>
	/// Bookmark service (<see cref="F:Services.Bookmarks"/>) implementation.
	/// </summary>
	/// <seealso cref="IBookmarkService"/>
	/// <threadsafety instance="false"/>
	internal class BookmarkService : IBookmarkService
	{
		private const string CDefaultFileName = "Bookmarks.xml";

		#region BookmarkFile
		/// <summary>
		/// Specialization of ConfigFile that handles the Bookmarks.xml file.
		/// </summary>
		private class BookmarkFile : ConfigFile
		{
			private const string CRootNodeName = "Bookmarks";

			public BookmarkFile(string folder, string filename)
				: base(folder, filename)
			{
				RootNodeName = CRootNodeName;
			}
		}
		#endregion

		#region BookmarkData
		/// <summary>
		/// Class that represents the root bookmark folder and handles loading/saving it to the XML file.
		/// </summary>
		[ConfigurationSection(OwnTypeID, "v0.50")]
		private class BookmarkData : ConfigSectionBase, IBookmarkHost
		{
			public const string OwnTypeID = "BookmarksSection";
			private const string OwnXmlNodeName = "BookmarkData";

			public BookmarkData()
			{
				ID = OwnTypeID;
				xmlNodeName = OwnXmlNodeName;
				OrderIndex = 1000;
			}

			/// <summary>
			/// Root-level bookmark folder
			/// </summary>
			/// <remarks>
			/// A separate config section class handles this, versus having another special variable
			/// in <see cref="BookmarkService"/>, so that the Configuration service pays attention to the data
			/// and saves it too.
			/// </remarks>
			[Engine.Configuration.Serializable(Engine.Configuration.SerializableAttribute.Serialize.WhenNotNull, Name = "RootFolder")]
			private RootBookmarkFolder rootFolder = null;
			public RootBookmarkFolder RootFolder
			{
				get { return rootFolder; }
				set
				{
					// Detach the old tree before replacing it, so a folder removed from this
					// section no longer reports changes through it.
					if (rootFolder != null)
						rootFolder.SetHost(null);
					rootFolder = value;
					if (rootFolder != null)
						rootFolder.SetHost(this);

					// Marks the section dirty even when the same folder or null is assigned, so
					// the configuration file will save it.
					SetDirty();
				}
			}
			/// <summary>
			/// Function to notify the outside world about bookmark changes
			/// </summary>
			/// <param name="args"><see cref="BookmarkEventArgs"/></param>
			public void NotifyChanged(BookmarkEventArgs args)
			{
				SetDirty();

				// The notification service may not be registered; then only the dirty flag is set.
				INotificationService ns = Services.Get<INotificationService>();
				if (ns != null)
				{
					ns.Notify(NotificationReasonCodes.BookmarksChanged, args);
				}
			}
			/// <inheritdoc/>
			protected override void OnAfterLoadCore()
			{
				// After deserialization the loaded tree has no host yet; without this, changes to
				// it would not mark the file dirty or raise notifications.
				if (rootFolder != null)
					rootFolder.SetHost(this);
			}
		}
		#endregion


		// Behaviors that are registered
		private Dictionary<Type, BookmarkBehaviorBase> behaviors = new Dictionary<Type, BookmarkBehaviorBase>();

		// Name and folder of the XML file
		private string currentFileName = CDefaultFileName;
		private string currentFileFolder = null;
		/// <summary>
		/// Config file that handles bookmark data, it's created/added at initialization
		/// </summary>
		private BookmarkFile bookmarkFile = null;
		/// <summary>
		/// Config data that gets added to <see cref="F:bookmarkFile"/>
		/// </summary>
		private BookmarkData bookmarkData = null;


		internal BookmarkService() { }

		/// <summary>
		/// Root bookmark folder, from the currently open bookmark file
		/// </summary>
		public RootBookmarkFolder RootFolder
		{
			get { return (bookmarkData == null ? null : bookmarkData.RootFolder); }
			set
			{
				if (bookmarkData == null)
					return;
				// Assigning the current tree again is a no-op: no cache reset, no root
				// verification, no notification.
				if (object.ReferenceEquals(bookmarkData.RootFolder, value))
					return;

				// Remove cached associations since they may not be valid for a different tree
				viewAssociations = null;
				editAssociations = null;
				// Verification runs before the tree is stored, so behaviors can create their
				// special folders before anyone is notified of the new root.
				VerifyBookmarkRoot(value);

				bookmarkData.RootFolder = value;

				bookmarkData.NotifyChanged(new BookmarkEventArgs(value, BookmarkChangedType.BookmarkRootSet));
			}
		}

		/// <inheritdoc/>
		public T Get<T>() where T : BookmarkFolderBase
		{
			if (RootFolder == null)
				return null;

			// Only direct children of the root are searched, and the first match of type T (or a
			// subclass of it) wins.
			foreach (var folder in RootFolder.GetChildren())
				if (folder is T)
					return folder as T;

			// Not found
			return null;
		}

		/// <inheritdoc/>
		public BookmarkItemBase GetBookmark(string id)
		{
			if (RootFolder == null || string.IsNullOrEmpty(id))
				return null;

			return FindBookmarkByID(RootFolder, id);
		}

		/// <summary>
		/// Depth-first, in child order; the first bookmark carrying the ID wins.
		/// </summary>
		private static BookmarkItemBase FindBookmarkByID(BookmarkFolderBase folder, string id)
		{
			foreach (BookmarkItemBase child in folder.GetChildren())
			{
				AssociationFolder association = child as AssociationFolder;
				ToolStripBookmarkFolder toolStrip = child as ToolStripBookmarkFolder;
				if ((association != null && association.ID == id) || (toolStrip != null && toolStrip.ID == id))
					return child;

				BookmarkFolderBase subFolder = child as BookmarkFolderBase;
				BookmarkItemBase found = subFolder == null ? null : FindBookmarkByID(subFolder, id);
				if (found != null)
					return found;
			}
			return null;
		}

		/// <inheritdoc/>
		public bool RegisterBehavior(BookmarkBehaviorBase behavior)
		{
			if (behavior == null)
				return false;

			Type t = behavior.Type;
			// A second registration for the same type is refused unless it is the very same
			// instance, which reports success without changing anything.
			if (behaviors.ContainsKey(t))
				return object.ReferenceEquals(behavior, behaviors[t]);
			else
			{
				behaviors.Add(t, behavior);
				return true;
			}
		}
		/// <inheritdoc/>
		public bool UnregisterBehavior(Type type)
		{
			if (type == null)
				return false;

			if (behaviors.ContainsKey(type))
				behaviors.Remove(type);
			// Returns true even when nothing was registered for the type; only a null type fails.
			return true;
		}

		/// <inheritdoc/>
		public BookmarkBehaviorBase GetBehavior(Type type)
		{
			if (type == null)
				return null;

			// Walk down the type inheritance hierarchy, looking for a behavior
			while (type != null)
			{
				// An exact match wins over a base type, so a behavior for a subclass overrides one
				// registered for its parent.
				if (behaviors.ContainsKey(type))
					return behaviors[type];

				type = type.BaseType;
			}

			// Unable to find anything
			return null;
		}
		/// <inheritdoc/>
		public BookmarkBehaviorBase GetBehaviorFor(BookmarkItemBase item)
		{
			if (item == null)
				return null;

			return GetBehavior(item.GetType());
		}
		/// <inheritdoc/>
		public BookmarkBehaviorBase GetBehaviorFor<T>() where T : BookmarkItemBase
		{
			return GetBehavior(typeof(T));
		}

		/// <inheritdoc/>
		public bool CanAdd(BookmarkFolderBase newParent, BookmarkItemBase newChild)
		{
			if (newParent == null || newChild == null)
				return false;

			// Check behavior registered for the parent
			BookmarkBehaviorBase behParent = GetBehavior(newParent.GetType());
			// And for the child to be added
			BookmarkBehaviorBase behChild = GetBehavior(newChild.GetType());

			// Both behaviors can veto the add, and a missing behavior is treated as no objection,
			// so with none registered every add is allowed.
			if (behParent != null && !behParent.CanAdd(newParent, newChild))
				return false;
			if (behChild != null && !behChild.CanBeAdded(newParent, newChild))
				return false;

			// If these checks all passed, it's good to go
			return true;
		}

		/// <inheritdoc/>
		public bool CanAdd(BookmarkFolderBase newParent, Type newChildType)
		{
			if (newParent == null || newChildType == null)
				return false;
			// Types that are not bookmark items are always refused, before any behavior is asked.
			if (!typeof(BookmarkItemBase).IsAssignableFrom(newChildType))
				return false;

			// Check behavior registered for the parent
			BookmarkBehaviorBase behParent = GetBehavior(newParent.GetType());
			// There's no way to have the behavior for the new child check this, since it's not an instance

			if (behParent != null && !behParent.CanAdd(newParent, newChildType))
				return false;

			// If these checks all passed, it's good to go
			return true;
		}

		/// <inheritdoc/>
		public string FileName
		{
			get
			{
				if (bookmarkFile == null)
					return currentFileName;
				else
					return bookmarkFile.FileName;
			}
			set
			{
				currentFileName = value;
				if (bookmarkFile != null)
					bookmarkFile.FileName = value;
			}
		}
		/// <inheritdoc/>
		public string FileFolder
		{
			get
			{
				if (bookmarkFile == null)
				{
					if (string.IsNullOrEmpty(currentFileFolder))
					{
						IConfigService cfgsvc = Services.Get<IConfigService>();
						// Resolved lazily from the configuration service and then cached; a null
						// or empty value is looked up again on the next call.
						currentFileFolder = cfgsvc.ConfigurationFolder;
					}
					return currentFileFolder;
				}
				else
					return bookmarkFile.Folder;
			}
			set
			{
				currentFileFolder = value;
				if (bookmarkFile != null)
					bookmarkFile.Folder = value;
			}
		}
		/// <inheritdoc/>
		public ConfigFile BookmarksFile
		{
			get { return bookmarkFile; }
		}

		/// <inheritdoc/>
		public void Load()
		{
			// Remove cached root folder
			RootFolder = null;

			if (bookmarkFile == null || bookmarkData == null)
				return;

			bookmarkFile.Load();

			// We should now have a RootFolder
			if (bookmarkData.RootFolder != null)
			{
				// Remove cached associations since they may not be valid for the newly loaded tree
				viewAssociations = null;
				editAssociations = null;
				VerifyBookmarkRoot(bookmarkData.RootFolder);

				// Notify the rest of the system that it happened
				bookmarkData.NotifyChanged(new BookmarkEventArgs(null, BookmarkChangedType.BookmarksLoaded));
			}
		}
		/// <inheritdoc/>
		public void Save()
		{
			if (bookmarkFile == null || bookmarkData == null)
				return;

			bookmarkFile.Save();
		}

		/// <inheritdoc/>
		public bool IsDirty
		{
			get { return (bookmarkFile == null ? false : bookmarkFile.IsDirty); }
		}

		/// <summary>
		/// Calls the <see cref="IBookmarkBehavior.InitializeRoot"/> method on all the registered
		/// behaviors to make sure that all the 'magic' special folders exist if needed.
		/// </summary>
		/// <param name="root">The <see cref="RootBookmarkFolder"/> to verify</param>
		private void VerifyBookmarkRoot(RootBookmarkFolder root)
		{
			if (root == null)
				return;			// Nothing to do

			foreach (BookmarkBehaviorBase beh in behaviors.Values)
			{
				beh.InitializeRoot(root);
			}
		}


		/// <summary>
		/// Cache of the View Association folder
		/// </summary>
		/// <remarks>
		/// Reset whenever the root folder changed (since the folders get automatically created, and only work for the current root)
		/// </remarks>
		private AssociationFolder viewAssociations = null;
		public AssociationFolder ViewAssociations
		{
			get
			{
				if (viewAssociations == null)
					viewAssociations = AssociationFolderBehavior.FindFolderByID(RootFolder, "ViewAssociations");
				return viewAssociations;
			}
		}
		/// <summary>
		/// Cache of the Edit Association folder
		/// </summary>
		/// <seealso cref="viewAssociations"/>
		private AssociationFolder editAssociations = null;
		public AssociationFolder EditAssociations
		{
			get
			{
				if (editAssociations == null)
					editAssociations = AssociationFolderBehavior.FindFolderByID(RootFolder, "EditAssociations");
				return editAssociations;
			}
		}
		/// <seealso cref="IBookmarkService.FindViewerForItem"/>
		public AssociationItem FindViewerForItem(IZenItem item)
		{
			if (RootFolder == null)
				return null;

			// Returns the handler from the association folder found under the current root; the
			// lookup result is cached until the root changes.
			return ViewAssociations.GetHandler(item);
		}
		/// <seealso cref="IBookmarkService.FindEditorForItem"/>
		public AssociationItem FindEditorForItem(IZenItem item)
		{
			if (RootFolder == null)
				return null;

			return EditAssociations.GetHandler(item);
		}

		/// <seealso cref="IBookmarkService.GetDefaultViewer"/>
		public AssociationItem GetDefaultViewer()
		{
			if (RootFolder == null)
				return null;

			return ViewAssociations.GetDefaultHandler();
		}
		/// <seealso cref="IBookmarkService.GetDefaultEditor"/>
		public AssociationItem GetDefaultEditor()
		{
			if (RootFolder == null)
				return null;

			return EditAssociations.GetDefaultHandler();
		}


		#region System Setup
		/// <summary>
		/// Already does the setup, but doesn't do a load since the configuration system hasn't done it yet
		/// </summary>
		/// <remarks>
		/// This gets called while the plugins are being initialized, so do not do a <see cref="Load"/> since
		/// the plugins may call <see cref="RegisterBehavior"/> as part of their setup, so the data needs to load later.
		/// </remarks>
		internal void Initialize()
		{
			// Create the config file &c.
			bookmarkFile = new BookmarkFile(FileFolder, FileName);

			// Add it to the config service
			IConfigService cfgsvc = Services.Get<IConfigService>();
			cfgsvc.AddConfigFile(bookmarkFile);			// Is dirty since we just added sections

			// Create a section to store the root folder
			bookmarkData = new BookmarkData();
			bookmarkFile.AddConfigSection(bookmarkData);

			// Behaviors registered before this call get InitializeSystem here; ones registered
			// later do not.
			foreach (BookmarkBehaviorBase beh in behaviors.Values)
			{
				beh.InitializeSystem();
			}
		}
		/// <summary>
		/// Call <see cref="Load"/> after the configuration service has been loaded (which was initiated by the plugins' setup)
		/// </summary>
		internal void InitializeAfterConfigLoad()
		{
			Load();

			// A missing or empty file still leaves the service with a root, and assigning it
			// through the property runs the behaviors' root verification.
			if (RootFolder == null)
				RootFolder = new RootBookmarkFolder();		// This also calls verifyroot when set
		}
		/// <summary>
		/// Removes the configuration file from the configuration service since the application is being closed, and clean up things in this service
		/// </summary>
		internal void Destroy()
		{
			// Remove it from the config service, we're done here
			IConfigService cfgsvc = Services.Get<IConfigService>();
			// Requires Initialize to have run, since bookmarkFile is dereferenced here.
			cfgsvc.RemoveConfigFile(bookmarkFile.FileName);

			bookmarkFile = null;
			bookmarkData = null;
			viewAssociations = null;
			editAssociations = null;
			// Behaviors are dropped too, so add-ins must register again if the service is
			// initialized once more.
			behaviors.Clear();
		}
		#endregion
	}
}
