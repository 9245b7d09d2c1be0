using System;
using System.Drawing;
using System.Windows.Forms;

using UIControls.DataItem;
using Engine;
using Engine.Bookmark;
using Engine.DataItems;
using Resources;
using static Resources.Strings;
using UIControls.ToolStrips;
using Engine.Operations;
using Engine.DomainSystem;

namespace UIControls.Bookmarks.Appearances {
    /// <summary>
    /// Defines handling <b>Association</b> objects.
    /// </summary>
    public class AssociationItemAppearance : BookmarkAppearanceBase {
        /// <summary>
        /// Overrides the original text of the <b>AddMenuItem</b>.
        /// </summary>
        public override string AddMenuItemText {
            get { return Strings.ManageBookmarksForm_Editors.AssociationItem_NewMenuItem; }
        }
        /// <summary>
        /// Overrides the original title of a new item.
        /// </summary>
        public override string NewItemTitle {
            get { return Strings.ManageBookmarksForm_Editors.AssociationItemDefaultTitle; }
        }
        /// <summary>
        /// Creates a new instance of <see cref="AssociationItemAppearance"/>.
        /// </summary>
        public AssociationItemAppearance() {
        }
        /// <summary>
        /// Gets the small image of the given item, and returns with the image.
        /// If the given object is not an <see cref="AssociationItem"/>, the base returns value.
        /// If no image is returned for the <see cref="AssociationItem.ApplicationPath"/>, an executable image is
        /// returned.
        /// </summary>
        /// <param name="item">The item, which image is required.</param>
        /// <returns>The image of the given bookmark.</returns>
        protected override System.Drawing.Image GetSmallImageInternal(Engine.Bookmark.BookmarkItemBase item) {
            // Items that are not associations fall through to the base appearance, so one
            // appearance instance can be asked about any bookmark type.
            AssociationItem asItem = item as AssociationItem;
            if (asItem == null) return base.GetSmallImageInternal(item);

            IDataItemAppearanceService srv = Services.Get<IDataItemAppearanceService>();
            // A null image from the lookup, whether the path does not convert or its appearance
            // has no image, falls back to the generic executable icon, so the button never shows
            // without an image.
            Image img = srv.GetImageFromString(asItem.ApplicationPath);
            return img ?? Images.File_Executable_16;
        }
        /// <summary>
        /// Overrides the original <see cref="UIControls.Bookmarks.Appearances.BookmarkAppearanceBase.IsEnabled(Engine.Bookmark.BookmarkItemBase)"/>,
        /// and returns a value whether the given item can be enabled.
        /// If the given bookmark is not an <see cref="AssociationItem"/>, the base return value is
        /// returned.
        /// The method checks if the application path <see cref="AssociationItem.ApplicationPath"/> points to
        /// an existing location by the current domain.
        /// </summary>
        /// <param name="item">The item, which required to be enabled.</param>
        /// <returns>A value indicates whether the given item can be enabled.</returns>
        public override bool IsEnabled(BookmarkItemBase item) {
            AssociationItem asItem = item as AssociationItem;
            if (asItem == null) return base.IsEnabled(item);

            IDomainService ds = Services.Get<IDomainService>();
            // The button is enabled only when the application path still resolves to an existing
            // item in the current domain, so a moved or deleted program greys out its bookmark.
            IZenItem zenApp = ds.Convert(asItem.ApplicationPath);

            return ds.IsExist(zenApp, false);
        }
        /// <summary>
        /// Overrides the original <see cref="UIControls.Bookmarks.Appearances.BookmarkAppearanceBase.GetToolStripItem(Engine.Bookmark.BookmarkItemBase)"/>,
        /// and returns a <see cref="ToolStripItem"/> which represents the <b>AssociationItem</b>.
        /// The method accepts only <b>AssociationItem</b> based objects.
        /// The base <b>ToolStripButton</b> is enhanced with click event handling, which calls the item action
        /// of the bookmark.
        /// Also it enhanced with drag-n-drop support. The dragged items are passed to the given application by itself.
        /// </summary>
        /// <param name="item">The item, which required to be prepared.</param>
        /// <returns>The <b>ToolStripButton</b> instance, which represents in the <see cref="UIControls.ToolStrips.BookmarkToolStrip"/>.</returns>
        public override ToolStripItem GetToolStripItem(BookmarkItemBase item) {
            AssociationItem asItem = item as AssociationItem;
            if (asItem == null) return base.GetToolStripItem(item);

            ToolStripButton toolItem = new ToolStripButton(item.Title);
            // AllowDrop must be set before the drag handlers below can receive events, otherwise
            // dropping onto the button is never offered.
            toolItem.AllowDrop = true;
            // The bookmark is kept in Tag because the shared click and drag handlers recover it
            // from the sender instead of capturing it per button.
            toolItem.Tag = item;
            toolItem.Image = GetSmallImage(item);
            toolItem.Enabled = IsEnabled(item);
            toolItem.Click += new EventHandler(ToolButton_Click);
            toolItem.DragOver += new DragEventHandler(ToolButton_DragOver);
            toolItem.DragDrop += new DragEventHandler(ToolButton_DragDrop);
            return toolItem;
        }
        /// <summary>
        /// Handles clicking on the managed toolbar item (button). The method calls the item action
        /// of the bookmark with the active panel of the IPanelService.
        /// </summary>
        /// <param name="sender">The toolbar item, which is clicked by the user.</param>
        /// <param name="e">The event argument.</param>
        private void ToolButton_Click(object sender, EventArgs e) {
            ToolStripButton btn = sender as ToolStripButton;
            if (btn == null) return;
            AssociationItem item = btn.Tag as AssociationItem;
            if (item == null) return;
            // The click is ignored unless the button sits on a BookmarkToolStrip, because that
            // strip is passed as the source of the item action.
            BookmarkToolStrip toolStrip = btn.Owner as BookmarkToolStrip;
            if (toolStrip == null) return;
            
            IPanelService pnlSrv = Services.Get<IPanelService>();
            IActionService actSrv = Services.Get<IActionService>();

            // The active panel is passed only if it is a folder view; otherwise the context gets
            // null for it.
            BookmarkItemActionContext context = new BookmarkItemActionContext(item, pnlSrv.ActivePanel as IFolderView);
            actSrv.CallItemAction(toolStrip, context);
        }
        /// <summary>
        /// Handles dragging a file or folder over the managed toolbar item (button). The CanHandle()
        /// method is called from the <b>AssociationItem</b>, and the returned value is used to prepare the
        /// sent argument.
        /// </summary>
        /// <param name="sender">The toolbutton instance which receives the drag event.</param>
        /// <param name="e">The event argument delivered by the .NET framework.</param>
        private void ToolButton_DragOver(object sender, DragEventArgs e) {
            // The effect is reset first so every early return below refuses the drop rather than
            // leaving a previous effect in place.
            e.Effect = DragDropEffects.None;
            AssociationItem association = GetAssociationFromSender(sender);
            if (association == null) return;
            IZenItem item = GetTargetFromDragDrop(e.Data);
            if (item == null) return;
            if (association.CanHandle(item))
                e.Effect = DragDropEffects.Copy;
        }
        /// <summary>
        /// Handles dropping a file or folder over the managed toolbar item (button). The GetCommandLine
        /// method is called from the <b>AssociationItem</b>, and the returned value is used to
        /// start an operation (as <see cref="CommandRunnerOperation"/>).
        /// The behavior is expected, that the <see cref="AssociationItem.CanHandle"/> returns with a
        /// <b>true</b> value, and so does it with the <see cref="AssociationItem.GetCommandLine(Engine.DataItems.IZenItem)"/>.
        /// </summary>
        /// <param name="sender">The toolbutton instance which receives the drop event.</param>
        /// <param name="e">The event argument delivered by the .NET framework.</param>
        private void ToolButton_DragDrop(object sender, DragEventArgs e) {
            AssociationItem association = GetAssociationFromSender(sender);
            if (association == null) return;
            IZenItem item = GetTargetFromDragDrop(e.Data);
            if (item == null) return;
            // CanHandle is checked again on drop, since the drop data is read afresh and need not
            // match what was seen during drag over.
            if (!association.CanHandle(item)) return;

            string commandLine = association.GetCommandLine(item);
            // An empty command line means the association produced nothing to run, so no operation
            // is started.
            if (string.IsNullOrEmpty(commandLine)) return;

            CommandRunnerOperation operation = new CommandRunnerOperation(commandLine);
            IOperationService opSrv = Services.Get<IOperationService>();
            opSrv.StartOperation(operation);
        }
        /// <summary>
        /// Returns the associated <see cref="AssociationItem"/> instance.
        /// </summary>
        /// <param name="sender">The sender, which represents a Button.</param>
        /// <returns>The associated <b>AssociationItem</b> instance.</returns>
        private AssociationItem GetAssociationFromSender(object sender) {
            ToolStripButton button = sender as ToolStripButton;
            if (button != null) return button.Tag as AssociationItem;
            return null;
        }
        /// <summary>
        /// Returns the <see cref="IZenItem"/> instance from the given data object.
        /// Currently only one IZenItem instance is returned.
        /// </summary>
        /// <param name="dragdropData">The data object which can store item instances.</param>
        /// <returns>The funded IZenItem instance. Null if no accepted data is found.</returns>
            private IZenItem GetTargetFromDragDrop(IDataObject dragdropData) {
            IZenItem tItem = null;
            // Internal item arrays are preferred over shell file lists; when both formats are
            // present only the first is read.
            if (dragdropData.GetDataPresent(typeof(IZenItem[]))) {
                IZenItem[] animators = dragdropData.GetData(typeof(IZenItem[])) as IZenItem[];
                // Only the first dragged item is used; with several files selected, the rest are
                // ignored.
                if (animators.Length > 0) tItem = animators[0];

            } else if (dragdropData.GetDataPresent(DataFormats.FileDrop)) {
                string[] animators = dragdropData.GetData(DataFormats.FileDrop) as string[];
                if (animators.Length > 0) {
                    IDomainService domainSrv = Services.Get<IDomainService>();
                    // Shell paths are converted through the domain service, so the result may be
                    // null if the path cannot be mapped.
                    tItem = domainSrv.Convert(animators[0]);
                }
            }
            return tItem;
        }
    }
}
