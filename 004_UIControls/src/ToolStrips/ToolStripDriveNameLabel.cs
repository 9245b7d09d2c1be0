/*
 * Shows the type of the drive or top-level item that holds a folder view's current folder. Setting
 * the folder view or calling Translate refreshes the text. The public RefreshContent resolves the
 * current folder to its top parent through the domain service, and the protected overload picks
 * the text from that item.
 */
using System.Windows.Forms;
using Engine;
using Engine.DataItems;
using Engine.DomainSystem;
using Resources;

namespace UIControls.ToolStrips
{
    public class ToolStripDriveNameLabel : ToolStripLabel, IRefreshable, ITranslatable
    {
        #region Public Fields

        public IFolderView FolderViewControl
        {
            get { return folderView; }
            set 
            {
                // Assigning a view here refreshes at once, whereas the constructor that takes a
                // view only stores it and leaves the text unset until a refresh.
                folderView = value;
                RefreshContent();
            }
        }

        #endregion Public Fields

        #region Private Fields

        private IFolderView folderView = null;

        #endregion Private Fields

        #region Public Constructors

        public ToolStripDriveNameLabel()
        {
        }

        public ToolStripDriveNameLabel(IFolderView folderView)
        {
            this.folderView = folderView;
        }

        #endregion Public Constructors

        #region Public Methods

        public void RefreshContent()
        {
            if (folderView == null) return;

            IDomainService domainS = Services.Get<IDomainService>();
            // A current folder of exactly two backslashes maps to the system root item; any other
            // path goes to the domain service's top-parent lookup.
            IZenItem item = folderView.CurrentFolder == "\\\\" ? SystemRootItem.Item : domainS.GetTopParent(folderView.CurrentFolder);

            RefreshContent(item);
        }

        #endregion Public Methods

        #region Protected Methods

        protected void RefreshContent(IZenItem item)
        {
            IHasLabel meta = item as IHasLabel;

            // The system root check comes first, so it applies even if the root item also has a
            // label.
            if (item is SystemRootItem)
            {
                Text = Strings.ToolStrip.DriveInfoLabelSystemRoot;
            }
            else if (meta != null)
            {
                // The volume label is refreshed before the type string is read.
                meta.RefreshVolumeLabel();

                UIControls.DataItem.IDataItemAppearanceService appearanceService = Services.Get<UIControls.DataItem.IDataItemAppearanceService>();
                UIControls.DataItem.ItemAppearance itemAppearance = appearanceService.GetAppearance(item.GetType(), false);

                // The text is empty when no appearance is registered for the item's type or when
                // it yields no type string; otherwise the type string fills the resource format.
                string typeString = itemAppearance == null ? null : itemAppearance.GetTypeString(item);
                Text = string.IsNullOrEmpty(typeString) ? string.Empty :
                                                string.Format(Strings.ToolStrip.DriveNameLabelFormat, typeString);
            }
            else
                Text = string.Empty;

        }
        
        #endregion Protected Methods

        #region Public Methods

        public void Translate()
        {
            RefreshContent();
        }

        #endregion Public Methods
    }
}
