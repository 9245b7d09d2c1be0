using System.Windows.Forms;

using Resources;
using Engine;

using UIControls.Bookmarks;
using UIControls.ToolStrips;

namespace UIControls.Bookmarks.Appearances
{
    /// <summary>
    /// Appearance for SelectionCacheFolderAppearance
    /// </summary>
    internal class SelectionCacheFolderAppearance : BookmarkAppearanceBase
    {
        public SelectionCacheFolderAppearance()
        {
            // This sets the base class's default image, so every item with this appearance shows
            // the same selection-cache folder icon.
            defaultImage = Resources.Images.Bookmark_SelectionCacheFolder_16;
        }
    } // End of SelectionCacheFolderAppearance

} // End of UIControls.Bookmarks.Appearances namespace
