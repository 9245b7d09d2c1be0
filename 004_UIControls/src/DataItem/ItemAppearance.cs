using System;
using System.Collections.Generic;
using System.Drawing;

using Engine.DataItems;

namespace UIControls.DataItem
{
    /// <summary>
    /// Describes how the items of one type look: their images, the name of their kind and their
    /// position when items of different types are ordered. Registered with the
    /// <see cref="IDataItemAppearanceService"/> under <see cref="ItemType"/>.
    /// </summary>
    public abstract class ItemAppearance
    {
        #region private fields
        private readonly Type itemType;
        private int orderPosition;
        /// <summary>
        /// Default images resized to the requested size, so each one is resized only once.
        /// </summary>
        private Dictionary<Image, Dictionary<ImageSize, Image>> sizedImages =
            new Dictionary<Image, Dictionary<ImageSize, Image>>();
        #endregion

        #region ctor
        /// <summary>
        /// Creates the appearance of the items of the given type.
        /// </summary>
        /// <param name="itemType">An <see cref="IZenItem"/> implementation</param>
        protected ItemAppearance(Type itemType)
        {
            this.itemType = itemType;
        }
        #endregion

        #region properties
        /// <summary>
        /// Gets the item type this appearance belongs to.
        /// </summary>
        public Type ItemType
        {
            get { return itemType; }
        }

        /// <summary>
        /// Gets or sets the rank of this item type when items of different types are ordered; lower
        /// values come first.
        /// </summary>
        public int OrderPosition
        {
            get { return orderPosition; }
            set { orderPosition = value; }
        }
        #endregion

        #region methods
        /// <summary>
        /// Returns the image of the item. Unless overridden, this is the default image.
        /// </summary>
        public virtual Image GetImage(IZenItem item, ImageSize imageSize)
        {
            return GetDefaultImage(item, imageSize);
        }

        /// <summary>
        /// Returns the image of the item's kind, available at once.
        /// </summary>
        public abstract Image GetDefaultImage(IZenItem item, ImageSize imageSize);

        /// <summary>
        /// Tells whether <see cref="GetImage"/> can answer without loading anything.
        /// </summary>
        public virtual bool IsImageCached(IZenItem item, ImageSize imageSize)
        {
            return true;
        }

        /// <summary>
        /// Returns the name of the item kind (the item may be null).
        /// </summary>
        public virtual string GetName(IZenItem item)
        {
            return itemType.Name;
        }

        /// <summary>
        /// Returns the text describing the type of the item.
        /// </summary>
        public virtual string GetTypeString(IZenItem item)
        {
            return GetName(item);
        }

        /// <summary>
        /// Returns the small image for 16 pixels and the large one for bigger sizes, resized to the
        /// pixel size of <paramref name="imageSize"/>; when one of them is missing the other is
        /// used.
        /// </summary>
        protected Image GetSizedImage(Image small, Image large, ImageSize imageSize)
        {
            Image source = imageSize == ImageSize.Image16 ? (small ?? large) : (large ?? small);
            if (source == null) return null;

            int pixels = GetPixelSize(imageSize);
            if (source.Width == pixels && source.Height == pixels) return source;

            lock (sizedImages)
            {
                Dictionary<ImageSize, Image> sizes;
                if (!sizedImages.TryGetValue(source, out sizes))
                {
                    sizes = new Dictionary<ImageSize, Image>();
                    sizedImages[source] = sizes;
                }
                Image sized;
                if (!sizes.TryGetValue(imageSize, out sized))
                {
                    sized = Helper.ResizeImageFast(source, new Size(pixels, pixels));
                    sizes[imageSize] = sized;
                }
                return sized;
            }
        }

        /// <summary>
        /// Returns the width and height in pixels of an image size.
        /// </summary>
        protected static int GetPixelSize(ImageSize imageSize)
        {
            switch (imageSize)
            {
                case ImageSize.Image32: return 32;
                case ImageSize.Image48: return 48;
                default: return 16;
            }
        }
        #endregion
    }
}
