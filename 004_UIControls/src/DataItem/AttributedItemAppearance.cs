using System;
using System.Drawing;
using System.IO;

using Engine.DataItems;

namespace UIControls.DataItem
{
    /// <summary>
    /// Appearance of items with file attributes (files and folders): the default images of normal,
    /// hidden and system items.
    /// </summary>
    public abstract class AttributedItemAppearance : ItemAppearance
    {
        #region ctor
        /// <summary>
        /// Creates the appearance of the items of the given type.
        /// </summary>
        protected AttributedItemAppearance(Type itemType)
            : base(itemType)
        {
        }
        #endregion

        #region default images
        public Image DefaultNormalSmall { get; set; }
        public Image DefaultHiddenSmall { get; set; }
        public Image DefaultSystemSmall { get; set; }
        public Image DefaultNormalLarge { get; set; }
        public Image DefaultHiddenLarge { get; set; }
        public Image DefaultSystemLarge { get; set; }
        #endregion

        #region ItemAppearance overrides
        /// <summary>
        /// Returns the default image for the item's attributes: system before hidden before normal.
        /// </summary>
        public override Image GetDefaultImage(IZenItem item, ImageSize imageSize)
        {
            FileAttributes attributes = (item is IHasAttributes) ? ((IHasAttributes)item).Attributes : FileAttributes.Normal;
            if ((attributes & FileAttributes.System) == FileAttributes.System)
                return GetSizedImage(DefaultSystemSmall, DefaultSystemLarge, imageSize);
            if ((attributes & FileAttributes.Hidden) == FileAttributes.Hidden)
                return GetSizedImage(DefaultHiddenSmall, DefaultHiddenLarge, imageSize);
            return GetSizedImage(DefaultNormalSmall, DefaultNormalLarge, imageSize);
        }
        #endregion
    }
}
