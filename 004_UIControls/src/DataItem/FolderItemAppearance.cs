using System;

using Engine.DataItems;

namespace UIControls.DataItem
{
    /// <summary>
    /// Appearance of folder items: the default images of normal, hidden and system folders.
    /// </summary>
    public class FolderItemAppearance : AttributedItemAppearance
    {
        #region ctor
        public FolderItemAppearance()
            : base(typeof(FolderItem))
        {
        }
        #endregion

        #region ItemAppearance overrides
        public override string GetName(IZenItem item)
        {
            return Resources.Strings.DataItemStatistics.FolderItem;
        }
        #endregion
    }
}
