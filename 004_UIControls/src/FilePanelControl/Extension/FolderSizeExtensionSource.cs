/*
 * Gives folder items a size information extension when the folder size cache has an entry for
 * their full path. Non-folders and cache misses get null. The message shows the cached entry's
 * LastModified.
 */
using Engine;
using Engine.DataItems;
using Resources;

namespace UIControls.FilePanelControl.Extension
{
    class FolderSizeExtensionSource : IExtensionSource
    {
        private IFolderSizeCache sizeCache;

        #region Constructor

        internal FolderSizeExtensionSource()
        {
        }

        #endregion //Constructor

        #region Method implementations

        public FilePanelItemExtension GetItemExtension(IZenItem item)
        {
            if (!(item is FolderItem))
                return null;

            // The cache service is resolved on the first folder item and then reused.
            if (sizeCache == null)
                sizeCache = Services.Get<IFolderSizeCache>();

            var fi = sizeCache.TryGetData(item.FullPath);
            if (fi == null)
                return null;

            
            // The extension appears as a "SIZE" marker after the item text, with the localized
            // outdated-size text formatted with the entry's LastModified.
            return new FilePanelItemExtension(item)
            {
                DataType = ExtensionDataType.Info,
                Appearance = new FilePanelExtensionAppearance("SIZE", FilePanelExtensionAppearance.DiplayType.AfterText),
                Message = string.Format(Strings.FileListView.FolderSizeOutdated, fi.LastModified)
            };
        }

        #endregion
    }
}
