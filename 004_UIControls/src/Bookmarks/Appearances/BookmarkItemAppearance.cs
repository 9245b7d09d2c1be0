/*
 * Supplies the menu text, default title, small image, enabled state and toolbar button for
 * bookmark items that carry a target and a BookmarkType. The image is taken from the target first
 * (system root image, drive appearance, or cached file icon with a shortcut overlay for
 * StartItem), and only then from a per-type bookmark image. The enabled state asks the domain
 * service whether the converted target exists. Buttons keep the bookmark in Tag, and a click hands
 * it, with the active panel as folder view, to the action service.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using UIControls.DataItem;
using Engine;
using Engine.Bookmark;
using Engine.DataItems;
using Engine.DomainSystem;

namespace UIControls.Bookmarks.Appearances
{
    /// <summary>
    /// Appearance for bookmark item.
    /// </summary>
    internal class BookmarkItemAppearance : BookmarkAppearanceBase
    {
        /// <summary>
        /// Gets menu item's text for new item.
        /// </summary>
        public override string AddMenuItemText
        {
            get
            {
                return Resources.Strings.ManageBookmarksForm_Editors.BookmarkItem_NewMenuItem;
            }
        }
        /// <summary>
        /// Gets default title for new item.
        /// </summary>
        public override string NewItemTitle
        {
            get
            {
                return Resources.Strings.ManageBookmarksForm_Editors.BookmarkItemDefaultTitle;
            }
        }

        #region Constructor
        public BookmarkItemAppearance()
        {
        }
        #endregion

        /// <summary>
        /// Gets small image of the item.
        /// </summary>
        /// <param name="item">Bookmark item.</param>
        /// <returns>Small image for item.</returns>
        protected override Image GetSmallImageInternal(BookmarkItemBase item)
        {
            // Items that are not a BookmarkItem get no image here; null is returned.
            BookmarkItem concreteItem = item as BookmarkItem;
            if (concreteItem == null)
                return null;
            // A target-specific image wins over the type image; an empty target or a null result
            // from GetImageForTarget falls through to the type switch.
            if (!String.IsNullOrEmpty(concreteItem.Target))
            {
                Image img = GetImageForTarget(concreteItem);
                if (img != null)
                    return img;
            }
            switch (concreteItem.Type)
            {
                case Engine.Bookmark.BookmarkType.OpenFolder:
                    return Resources.Images.Bookmark_Item_16;
                case Engine.Bookmark.BookmarkType.ActivateItem:
                    return Resources.Images.Bookmark_NavigateTo_16;
                case Engine.Bookmark.BookmarkType.StartItem:
                    return Resources.Images.Bookmark_Open_16;
            }
            // Types not listed in the switch share the generic item image with OpenFolder.
            return Resources.Images.Bookmark_Item_16;
        }
        /// <summary>
        /// Gets enables state.
        /// </summary>
        /// <param name="item">Bookmark item.</param>
        /// <returns>Enables state.</returns>
        public override bool IsEnabled(BookmarkItemBase item)
        {
            BookmarkItem concreteItem = item as BookmarkItem;
            if (concreteItem != null)
            {
                IDomainService domainService = Engine.Services.Get<IDomainService>();
                // When the target converts to an item, its existence decides the state; otherwise,
                // and for non-BookmarkItem input, the base class decides.
                IZenItem zenItem = domainService.Convert(concreteItem.Target);
                if (zenItem != null)
                    return domainService.IsExist(zenItem, true);
            }
            return base.IsEnabled(item);
        }
        /// <summary>
        /// Gets toolstrip item for item.
        /// </summary>
        /// <param name="item">Bookmark item.</param>
        /// <returns>ToolStrip item for item.</returns>
        public override ToolStripItem GetToolStripItem(BookmarkItemBase item)
        {
            BookmarkItem bookmarkItem = item as BookmarkItem;
            if (bookmarkItem == null)
                return null;
            // Title and image come from the base item, the tooltip shows the raw target, and
            // Enabled is computed once here, so later changes to the target are not reflected on
            // an existing button.
            ToolStripButton button = new ToolStripButton(item.Title);
            button.Tag = item;
            button.Image = GetSmallImage(item);
            button.ToolTipText = bookmarkItem.Target;
            button.Enabled = IsEnabled(item);
            button.Click += new EventHandler(ToolButton_Click);
            return button;
        }

        /// <summary>
        /// Called when a bookmark pressed.
        /// </summary>
        /// <param name="sender">A object that signalled..</param>
        /// <param name="e">Event argument(s).</param>
        private void ToolButton_Click(object sender, EventArgs e)
        {
            ToolStripButton toolButton = sender as ToolStripButton;
            if (toolButton == null)
                return;
            // Each guard below returns silently, so a button without a bookmark Tag or outside a
            // BookmarkToolStrip does nothing on click.
            BookmarkItemBase bookmarkItem = toolButton.Tag as BookmarkItemBase;
            if (bookmarkItem == null)
                return;
            UIControls.ToolStrips.BookmarkToolStrip toolStrip = toolButton.Owner as UIControls.ToolStrips.BookmarkToolStrip;
            if (toolStrip == null)
                return;
            IPanelService panelService = Engine.Services.Get<IPanelService>();
            IActionService actionService = Engine.Services.Get<IActionService>();
            // The active panel is cast with as, so the context gets a null folder view when the
            // active panel is not an IFolderView.
            BookmarkItemActionContext ctx = new BookmarkItemActionContext(bookmarkItem, panelService.ActivePanel as IFolderView);
            // The owning tool strip is passed as the source of the action.
            actionService.CallItemAction(toolStrip, ctx);
        }
        /// <summary>
        /// Gets image for target.
        /// </summary>
        /// <param name="item">Bookmark item.</param>
        /// <returns>Image for target.</returns>
        private Image GetImageForTarget(BookmarkItem item)
        {
            if (item == null)
                return null;
            switch (item.Type)
            {
                case Engine.Bookmark.BookmarkType.OpenFolder:
                    // A target of exactly two backslashes is shown with the system root image.
                    if (item.Target == "\\\\")
                        return Resources.Images.SystemRoot_16;
                    // Targets ending in a drive-root suffix such as C:\ take their image from the
                    // appearance registered for the bookmark's own type, applied to the target's
                    // top parent at 16 pixels; with no ItemAppearance found, null is returned.
                    if (item.Target.EndsWith(":\\"))
                    {
                        IDomainService domainService = Engine.Services.Get<IDomainService>();
                        IDataItemAppearanceService appearanceService = Engine.Services.Get<IDataItemAppearanceService>();
                        ItemAppearance appearance = appearanceService.GetAppearance(item.GetType(),false) as ItemAppearance;
                        if (appearance != null)
                            return appearance.GetImage(domainService.GetTopParent(item.Target), ImageSize.Image16);
                    }
                    // Other folder targets return null so the caller falls back to the type image.
                    return null;
                case Engine.Bookmark.BookmarkType.ActivateItem:
                case Engine.Bookmark.BookmarkType.StartItem:
                    IDomainService domainServiceObj = Engine.Services.Get<IDomainService>();
                    IZenItem zenItem = domainServiceObj.Convert(item.Target);
                    Image image = null;
                    // Only file targets get an icon; the cache may hand back an Icon, which is
                    // converted to a bitmap, or an Image used as is.
                    if (zenItem is FileItem)
                    {
                        IIconCache iconProvider = Engine.Services.Get<Engine.IIconCache>();
                        object icon = iconProvider.GetIcon16(zenItem as FileItem);
                        if (icon is Icon)
                            image = (icon as Icon).ToBitmap();
                        else if (icon is Image)
                            image = icon as Image;
                    }
                    // Without an icon, null lets the caller use the type image instead.
                    if (image == null)
                    {
                        return null;
                    }
                    // StartItem gets the shortcut overlay on top of the file icon, while
                    // ActivateItem shows the plain icon.
                    if (item.Type == Engine.Bookmark.BookmarkType.StartItem)
                        image = Helper.CreateOverlayImage(image, Resources.Images.Overlay_Shortcut_16);
                    return image;
            }
            // Any type other than the three handled above has no target-specific image.
            return null;
        }
    } // End of BookmarkItemAppearance
}
