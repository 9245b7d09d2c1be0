/*
 * Tool-strip drop-down button that lists the children of one bookmark folder below a fixed block:
 * Manage, an Add entry with a submenu of three add modes, and a separator. The fixed items carry a
 * marker tag, so RefreshContent strips and rebuilds only the bookmark entries when the folder, the
 * language or the bookmark data changes. Each instance registers notification callbacks under IDs
 * built from its own GUID, and NotifyRemoving drops those registrations. Picking an add mode
 * rebinds the Add item's own click, so a direct click on Add repeats the last chosen mode.
 */
using System;
using System.Windows.Forms;
using Engine;
using Engine.Bookmark;
using Resources;
using UIControls.Bookmarks;
using UIControls.Tooltip;

namespace UIControls.ToolStrips
{
	/// <summary>
	/// Toolstrip button that displays drop-down to browse, add and manage bookmarks
	/// </summary>
	public class ToolStripBookmarksDropDownButton : ToolStripDropDownButton, IActionSource, ITranslatable
	{
		#region Constants

		/// <summary>
		/// Tag value marking the fixed menu items. RefreshContent keeps every item whose tag equals
		/// it and removes all others.
		/// </summary>
		private const String CDontDeleteString = "{B41D1738-A121-4F86-B001-058F490F6D87}";
		public const String ManageBookmarksActionID = MainButtonBar.MainToolStripButtonIDs.ManageBookmarks;
		/// <summary>
		/// Both prefixes are joined with the per-instance id, giving each button its own
		/// registration keys that UnregisterNotificationMethods removes with the same strings.
		/// </summary>
		private const String CRootItemsChangeIDPrefix = "TSBookmarkDDRootItemsChanged_";
		private const String CBookmarksChangedIDPrefix = "TSBookmarkDDBBookmarksChanged_";

		#endregion Constants

		#region Member fields

		private IFolderView folderView = null;
		/// <summary>
		/// Fresh GUID in "D" format per instance, used only to make the notification call IDs
		/// unique.
		/// </summary>
		private readonly String id;
		private BookmarkFolderBase bookmarkFolder = null;
		private IBookmarkUIService uiService;
		private ToolStripMenuItem tsmiManage;
		/// <summary>
		/// The Add item also acts as a button: its Click handler is swapped to whichever add mode
		/// was last picked in its submenu.
		/// </summary>
		private ToolStripMenuItem tsmiAdd;
		/// <summary>
		/// Resource key in the "ToolStrip" group for the hover tooltip text; it is empty until set.
		/// </summary>
		private String toolTipTextID = String.Empty;

		#endregion Member fields

		#region Constructors

		public ToolStripBookmarksDropDownButton()
		{
			id = Guid.NewGuid().ToString("D");

			uiService = Services.Get<IBookmarkUIService>();

			// The built-in tooltip is off because ButtonMouseHover shows one through the tooltip
			// service.
			AutoToolTip = false;
			MouseHover += ButtonMouseHover;
			MouseLeave += ButtonMouseLeave;
			DropDown.KeyDown += DropDown_KeyDown;
			DropDown.Opened += DropDown_Opened;

			// Default items must exist first, since RefreshContent appends bookmark items after
			// them. With no folder assigned yet, it only strips non-default items.
			AddDefaultContent();
			RefreshContent();
			RegisterNotificationMethods();
		}

		#endregion Constructors

		#region Public properties

		/// <summary>
		/// Get or set the folder view whose current folder can be added to bookmarks
		/// </summary>
		public IFolderView FolderViewControl
		{
			get
			{
				return folderView;
			}
			set
			{
				folderView = value;
			}
		}

		/// <summary>
		/// Get or set bookmark folder whose content will be presented
		/// </summary>
		public BookmarkFolderBase BookmarkFolder
		{
			get
			{
				return bookmarkFolder;
			}
			set
			{
				// Any assignment rebuilds the bookmark entries at once; null leaves only the
				// default items.
				bookmarkFolder = value;
				RefreshContent();
			}
		}

		public String ToolTipTextID
		{
			get
			{
				return toolTipTextID;
			}

			set
			{
				toolTipTextID = value;

				// Translate rebuilds every menu item, although the key itself is read only when
				// the tooltip is shown.
				Translate();
			}
		}

		#endregion Public properties

		#region Public methods

		/// <summary>
		/// Call this when the button is removed, because otherwise its notification registrations
		/// stay in place and keep refreshing this instance.
		/// </summary>
		public void NotifyRemoving()
		{
			UnregisterNotificationMethods();
		}

		#endregion Public methods

		#region Private methods

		/// <summary>
		/// Adds default menu items to drop down
		/// </summary>
		private void AddDefaultContent()
		{
			// Clear old content before adding new one
			DropDownItems.Clear();

			// The clear above also drops bookmark items, so callers such as Translate run
			// RefreshContent afterwards to add them back.
			tsmiManage = new ToolStripMenuItem(Strings.ToolStrip.ManageBookmarksMenuItem);
			tsmiManage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			tsmiManage.Click += ManageBookmarks_Click;
			tsmiManage.Image = Images.ManageBookmarks_20;
			tsmiManage.Tag = CDontDeleteString;
			DropDownItems.Add(tsmiManage);

			tsmiAdd = new ToolStripMenuItem(Strings.ToolStrip.AddCurrentMenuItem);
			// Add starts bound to the current-folder mode, matching the first submenu entry, which
			// starts checked.
			tsmiAdd.Click += AddCurrentFolderSM_Click;
			tsmiAdd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			tsmiAdd.Tag = CDontDeleteString;
			DropDownItems.Add(tsmiAdd);

			// Add sub menu items for Add menu item
			ToolStripMenuItem tsmi = new ToolStripMenuItem(Strings.ToolStrip.AddCurrentMenuItem);
			tsmi.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			tsmi.Click += AddCurrentFolderSM_Click;
			tsmi.Checked = true;
			tsmi.Tag = CDontDeleteString;
			tsmiAdd.DropDown.Items.Add(tsmi);

			tsmi = new ToolStripMenuItem(Strings.ToolStrip.AddActiveFileMenuItem);
			tsmi.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			tsmi.Click += AddActiveFileSM_Click;
			tsmi.Tag = CDontDeleteString;
			tsmiAdd.DropDown.Items.Add(tsmi);

			tsmi = new ToolStripMenuItem(Strings.ToolStrip.AddActiveFileToStartMenuItem);
			tsmi.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			tsmi.Click += AddActiveFileStartSM_Click;
			tsmi.Tag = CDontDeleteString;
			tsmiAdd.DropDown.Items.Add(tsmi);

			// Add separator after default items to distinct them from actual bookmarks
			ToolStripSeparator separator = new ToolStripSeparator();
			separator.Tag = CDontDeleteString;
			DropDownItems.Add(separator);
		}

		/// <summary>
		/// Refresh "bookmark" content(without default one)
		/// </summary>
		private void RefreshContent()
		{
			// When called off the owner's UI thread, the call is re-run through Invoke, and the
			// nested call then takes the else branch.
			if (Owner != null && Owner.InvokeRequired)
			{
				Owner.Invoke((System.Windows.Forms.MethodInvoker) delegate
				{
					RefreshContent();
				});
			}
			else
			{
				// Remove old bookmarks
				for (int i = 0; i < DropDown.Items.Count; )
				{
					// The index advances only past kept items. Removing an item shifts the next
					// one into slot i, so i stays where it is.
					ToolStripItem tsi = DropDown.Items[i];

					if (String.CompareOrdinal(tsi.Tag as String, CDontDeleteString) == 0)
					{
						++i;
						continue;
					}
	
					tsi.Click -= BookmarkItem_Click;
					DropDownItems.Remove(tsi);
				}

				// Don't try to add bookmarks if folder is not loaded
				if (bookmarkFolder == null)
					return;

				// Add new ones
				BookmarkItemBase[] itemsToAdd = bookmarkFolder.GetChildren();

				// Shortcut digits count only enabled items and stop after 9. For children
				// [disabled A, B, C], B shows "1" and C shows "2".
				int mnemonicCounter = 1;

				for (Int32 i = 0; i < itemsToAdd.Length; ++i)
				{
					BookmarkItemBase itemToAdd = itemsToAdd[i];

					// Unknown bookmark types are never listed and take no digit.
					if (itemToAdd is UnknownBookmark)
						continue;

					ToolStripMenuItem tsmi = new ToolStripMenuItem(itemToAdd.Title);
					
					tsmi.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
					tsmi.Image = uiService.GetSmallImage(itemToAdd);
					tsmi.Click += BookmarkItem_Click;
					// The tag holds the bookmark itself. RefreshButtonStates and
					// BookmarkItem_Click read it back, and because it is not the marker string,
					// the next refresh removes the item.
					tsmi.Tag = itemToAdd;

					// Get itemToAdd appearance and check weather it's available
					UIControls.Bookmarks.Appearances.BookmarkAppearanceBase appearance = uiService.GetAppearance(itemToAdd.GetType(), false);

					// With no appearance found, the item stays enabled.
					if (appearance != null)
						tsmi.Enabled = appearance.IsEnabled(itemToAdd);

					// add shortcut key only for available files
					if ((mnemonicCounter < 10) && (tsmi.Enabled))
					{
						String shortcutKeyString = mnemonicCounter.ToString();

						// The digit is only displayed, since no ShortcutKeys value is set.
						// DropDown_KeyDown matches the key press itself.
						tsmi.ShowShortcutKeys = true;
						tsmi.ShortcutKeyDisplayString = shortcutKeyString;
						++mnemonicCounter;
					}

					DropDownItems.Add(tsmi);
				}
			}
		}

		/// <summary>
		/// Re-checks the enabled state of the existing bookmark items without rebuilding them, so
		/// the shortcut digits stay as RefreshContent assigned them.
		/// </summary>
		private void RefreshButtonStates()
		{
			for (Int32 i = 0; i < DropDown.Items.Count; i++)
			{
				ToolStripItem tsi = DropDown.Items[i];

				// Take only bookmark items
				BookmarkItemBase bi = tsi.Tag as BookmarkItemBase;

				if (bi == null)
					continue;

				// get item appearance and check weather it's available
				UIControls.Bookmarks.Appearances.BookmarkAppearanceBase appearance = uiService.GetAppearance(bi.GetType(), false);

				if (appearance != null)
					tsi.Enabled = appearance.IsEnabled(bi);
			}
		}

		private void ClearEventsFromAddMenu()
		{
			if (tsmiAdd == null)
				return;

			// Unsubscribing a handler that is not attached does nothing. This leaves Add with no
			// handler and no checked entry, and the caller then binds exactly one mode.
			tsmiAdd.Click -= AddActiveFileSM_Click;
			tsmiAdd.Click -= AddActiveFileStartSM_Click;
			tsmiAdd.Click -= AddCurrentFolderSM_Click;

			// clear checked state
			for (Int32 i = 0; i < tsmiAdd.DropDownItems.Count; i++)
			{
				ToolStripMenuItem tsmi = tsmiAdd.DropDownItems[i] as ToolStripMenuItem;

				if (tsmi != null)
					tsmi.Checked = false;
			}
		}

		/// <summary>
		/// Open-folder bookmarks use the current folder. Activate and start bookmarks need an
		/// active item and use its full path; without one nothing is added. The result is appended
		/// to the panel bookmark folder from the bookmark service.
		/// </summary>
		private void CreateNewBookmark(BookmarkType bookmarkType)
		{
			if (folderView == null)
				return;

			String bookmarkPath = folderView.CurrentFolder;
			
			if ((bookmarkType == BookmarkType.ActivateItem) || (bookmarkType == BookmarkType.StartItem))
			{
				IFolderViewWithActiveItem folderViewWithActiveItem = folderView as IFolderViewWithActiveItem;

				if (folderViewWithActiveItem == null || folderViewWithActiveItem.ActiveItem == null)
					return;

				bookmarkPath = folderViewWithActiveItem.ActiveItem.FullPath;
			}

			String bookmarkTitle = String.Empty;

			// A path of exactly two backslashes gets a fixed title; any other path becomes its own
			// title.
			if (bookmarkPath == @"\\")
				bookmarkTitle = "System Root";
			else
				bookmarkTitle = bookmarkPath;

			IBookmarkService bookmarkService = Services.Get<IBookmarkService>();
			PanelBookmarkFolder panelBF = bookmarkService.Get<PanelBookmarkFolder>();
			panelBF.Add(new BookmarkItem(bookmarkType, bookmarkPath, bookmarkTitle));
		}

		/// <summary>
		/// Closes drop down if opened
		/// </summary>
		/// <param name="sender"></param>
		private void CloseIfDDOpen(Object sender)
		{
			ToolStripMenuItem tsmi = sender as ToolStripMenuItem;
			// Hides only when the clicked item's owner item is a drop-down button, as for the Add
			// item on this button. For submenu entries, whose owner item is the Add menu item,
			// nothing happens here.
			ToolStripDropDownButton tsddb = tsmi == null ? null : tsmi.OwnerItem as ToolStripDropDownButton;

			if (tsddb != null)
				tsddb.HideDropDown();
		}

		#endregion Private methods

		#region Event handlers

		private void DropDown_KeyDown(Object sender, KeyEventArgs e)
		{
			// Any modifier stops the lookup. Otherwise the first item whose shortcut text starts
			// with the key value as a char is clicked: the 3 key (value 51, '3') clicks the item
			// showing "3".
			if (e.Modifiers != Keys.None)
				return;

			foreach (ToolStripItem tsi in DropDownItems)
			{
				ToolStripMenuItem tsmi = tsi as ToolStripMenuItem;

				if (tsmi == null)
					continue;

				if (String.IsNullOrEmpty(tsmi.ShortcutKeyDisplayString))
					continue;

				if (tsmi.ShortcutKeyDisplayString[0] == Convert.ToChar(e.KeyValue))
				{
					tsmi.PerformClick();
					break;
				}
			}
		}

		private void DropDown_Opened(Object sender, EventArgs e)
		{
			// Enabled states are refreshed on every opening, so they reflect availability at that
			// moment.
			RefreshButtonStates();
		}

		private void ButtonMouseHover(Object sender, EventArgs e)
		{
			// The tooltip is anchored to the owner tool strip at this button's bounds and hides
			// when the mouse moves off. Its text is looked up in the "ToolStrip" resource group
			// under toolTipTextID.
			TooltipSettings settings = new TooltipSettings(Owner, this.Bounds);
			settings.AutoSize = true;
			settings.HidingType = HidingType.MouseOff;
			String text = Resources.StringResourceManager.Current.GetString("ToolStrip", toolTipTextID);
			ITooltipService tooltipService = Services.Get<ITooltipService>();
			tooltipService.ShowTooltip(settings, new TextTooltipItem(text) { Image = Images.Bookmark_16 });
		}

		private void ButtonMouseLeave(Object sender, EventArgs e)
		{
			ITooltipService tooltipService = Services.Get<ITooltipService>();
			tooltipService.HideTooltip(Owner);
		}

		private void ManageBookmarks_Click(Object sender, EventArgs e)
		{
			IActionService actionService = Services.Get<IActionService>();
			// Sent as a general action with the main toolbar's manage-bookmarks ID.
			actionService.CallGeneralAction(this, new GeneralActionContext(ManageBookmarksActionID));
		}

		private void AddCurrentFolderSM_Click(Object sender, EventArgs e)
		{
			// A click from a submenu entry makes that mode the Add item's default: handlers are
			// cleared, this one is rebound, and the label and check are updated. A click on Add
			// itself skips this and just adds.
			if (sender != tsmiAdd)
			{
				ClearEventsFromAddMenu();
				tsmiAdd.Click += AddCurrentFolderSM_Click;
				tsmiAdd.Text = Strings.ToolStrip.AddCurrentMenuItem;
				ToolStripMenuItem tsmi = sender as ToolStripMenuItem;

				if (tsmi != null)
					tsmi.Checked = true;
			}

			CreateNewBookmark(BookmarkType.OpenFolder);

			CloseIfDDOpen(sender);
		}

		private void AddActiveFileSM_Click(Object sender, EventArgs e)
		{
			// Same mode switch as AddCurrentFolderSM_Click, here for active-file bookmarks.
			if (sender != tsmiAdd)
			{
				ClearEventsFromAddMenu();
				tsmiAdd.Click += AddActiveFileSM_Click;
				tsmiAdd.Text = Strings.ToolStrip.AddActiveFileMenuItem;
				ToolStripMenuItem tsmi = sender as ToolStripMenuItem;

				if (tsmi != null)
					tsmi.Checked = true;
			}

			CreateNewBookmark(BookmarkType.ActivateItem);

			CloseIfDDOpen(sender);
		}

		private void AddActiveFileStartSM_Click(Object sender, EventArgs e)
		{
			// Same mode switch as AddCurrentFolderSM_Click, here for start bookmarks.
			if (sender != tsmiAdd)
			{
				ClearEventsFromAddMenu();
				tsmiAdd.Click += AddActiveFileStartSM_Click;
				tsmiAdd.Text = Strings.ToolStrip.AddActiveFileToStartMenuItem;
				ToolStripMenuItem tsmi = sender as ToolStripMenuItem;

				if (tsmi != null)
					tsmi.Checked = true;
			}

			CreateNewBookmark(BookmarkType.StartItem);

			CloseIfDDOpen(sender);
		}

		private void BookmarkItem_Click(Object sender, EventArgs e)
		{
			ToolStripMenuItem tsmi = sender as ToolStripMenuItem;
			BookmarkItemBase bi = tsmi == null ? null : tsmi.Tag as BookmarkItemBase;

			if (bi != null)
			{
				IActionService actionService = Services.Get<IActionService>();
				// The folder view is passed along and is null if FolderViewControl was never set.
				actionService.CallItemAction(this, new BookmarkItemActionContext(bi, folderView));
			}
		}

		private void RegisterNotificationMethods()
		{
			INotificationService notificationService = Services.Get<INotificationService>();

			// Without a notification service the button gets no live updates. Root-item changes
			// only re-check enabled states, while bookmark changes rebuild the list.
			if (notificationService == null)
				return;

			notificationService.RegisterCall(CRootItemsChangeIDPrefix + id, NotificationReasonCodes.RootItemsChanged, (a) => RefreshButtonStates());
			notificationService.RegisterCall(CBookmarksChangedIDPrefix + id, NotificationReasonCodes.BookmarksChanged, BookmarksChanged);
		}

		private void UnregisterNotificationMethods()
		{
			INotificationService notificationService = Services.Get<INotificationService>();

			if (notificationService == null)
				return;

			notificationService.UnregisterCall(CRootItemsChangeIDPrefix + id);
			notificationService.UnregisterCall(CBookmarksChangedIDPrefix + id);
		}

		private void BookmarksChanged(NotificationEventArgs args)
		{
			BookmarkEventArgs bookmarkArgs = args.Data as BookmarkEventArgs;

			// Every change type other than None rebuilds the list.
			if (bookmarkArgs.ChangeType != BookmarkChangedType.None)
				RefreshContent();
		}

		#endregion  Event handlers

		#region IActionSource Members

		public Boolean CanDoSingleItemAction(SingleItemActionContext context)
		{
			// This source accepts every action request.
			return true;
		}

		public Boolean CanDoButtonAction(ButtonActionContext context)
		{
			return true;
		}

		public Boolean CanDoGeneralAction(GeneralActionContext context)
		{
			return true;
		}

		#endregion IActionSource Members

		#region ITranslatable Members

		public void Translate()
		{
			// Rebuilds the default and bookmark items so all texts are reloaded in the current
			// language.
			AddDefaultContent();
			RefreshContent();
		}

		#endregion ITranslatable Members
	}
}
