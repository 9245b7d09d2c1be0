/*
 * Shows the system root with one pair of default images, which GetSizedImage picks by size: the
 * small image for 16 pixels and the large one otherwise, each falling back to the other when null.
 */
using System;
using System.Drawing;

using Engine.DataItems;

namespace UIControls.DataItem
{
    /// <summary>
    /// Appearance of the system root, the item above all drives.
    /// </summary>
    public class SystemRootAppearance : ItemAppearance
    {
        #region ctor
        public SystemRootAppearance()
            : base(typeof(SystemRootItem))
        {
        }
        #endregion

        #region default images
        public Image DefaultSmall { get; set; }
        public Image DefaultLarge { get; set; }
        #endregion

        #region ItemAppearance overrides
        public override Image GetDefaultImage(IZenItem item, ImageSize imageSize)
        {
            return GetSizedImage(DefaultSmall, DefaultLarge, imageSize);
        }
        #endregion
    }
}
