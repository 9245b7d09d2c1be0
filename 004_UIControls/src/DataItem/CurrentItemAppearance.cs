using System;
using System.Drawing;

using Engine;
using Engine.DataItems;

namespace UIControls.DataItem
{
    /// <summary>
    /// Appearance of the current item, the entry that leads to the parent folder: it shows the
    /// parent folder image; names and types come from the appearance of the folder it stands for.
    /// </summary>
    public class CurrentItemAppearance : ItemAppearance
    {
        #region ctor
        public CurrentItemAppearance()
            : base(typeof(CurrentItem))
        {
        }
        #endregion

        #region ItemAppearance overrides
        public override Image GetDefaultImage(IZenItem item, ImageSize imageSize)
        {
            return GetSizedImage(Resources.Images.Folder_Parent, null, imageSize);
        }

        public override string GetName(IZenItem item)
        {
            ItemAppearance real = GetRealItemAppearance(item);
            return real == null ? base.GetName(item) : real.GetName(((CurrentItem)item).RealItem);
        }
        #endregion

        #region private methods
        /// <summary>
        /// Returns the appearance of the item the current item stands for, or null.
        /// </summary>
        private static ItemAppearance GetRealItemAppearance(IZenItem item)
        {
            CurrentItem current = item as CurrentItem;
            if (current == null || current.RealItem == null) return null;
            return Services.Get<IDataItemAppearanceService>().GetAppearance(current.RealItem.GetType(), false);
        }
        #endregion
    }
}
