using System;
using System.Drawing;

using Engine;
using Engine.Configuration;
using Engine.DataItems;

namespace UIControls.DataItem
{
    /// <summary>
    /// Appearance of file items: the file's own icon from the icon cache, the default images of
    /// normal, hidden and system files, and the name and size colours of the item colour settings.
    /// </summary>
    public class FileItemAppearance : AttributedItemAppearance
    {
        #region ctor
        public FileItemAppearance()
            : base(typeof(FileItem))
        {
        }
        #endregion

        #region ItemAppearance overrides
        /// <summary>
        /// Returns the file's icon from the icon cache (loading it if needed), or the default image.
        /// </summary>
        public override Image GetImage(IZenItem item, ImageSize imageSize)
        {
            FileItem file = item as FileItem;
            if (file == null) return GetDefaultImage(item, imageSize);

            IIconCache iconCache = Services.Get<IIconCache>();
            object icon = null;
            switch (imageSize)
            {
                case ImageSize.Image16: icon = iconCache.GetIcon16(file); break;
                case ImageSize.Image32: icon = iconCache.GetIcon32(file); break;
                case ImageSize.Image48: icon = iconCache.GetIcon48(file); break;
            }

            Image image = icon as Image;
            if (image == null && icon is Icon) image = ((Icon)icon).ToBitmap();
            return image ?? GetDefaultImage(item, imageSize);
        }

        public override bool IsImageCached(IZenItem item, ImageSize imageSize)
        {
            FileItem file = item as FileItem;
            if (file == null) return true;

            IIconCache iconCache = Services.Get<IIconCache>();
            switch (imageSize)
            {
                case ImageSize.Image16: return iconCache.HasIcon16(file);
                case ImageSize.Image32: return iconCache.HasIcon32(file);
                case ImageSize.Image48: return iconCache.HasIcon48(file);
            }
            return false;
        }

        public override string GetName(IZenItem item)
        {
            return Resources.Strings.DataItemStatistics.FileItem;
        }
        #endregion

        #region colours
        /// <summary>
        /// Returns the colour of the item in the given column from the item colour settings: in
        /// the NAME column the colour of the first pattern the item fits, in the SIZE column the
        /// colour for its size; otherwise, or when colouring is off, the default colour.
        /// </summary>
        public Color GetColor(IZenItem item, string columnID, Color defaultColor)
        {
            ItemColorSection section = Services.Get<IConfigService>().FindSection<ItemColorSection>(ItemColorSection.OwnTypeID);
            if (section == null || item == null) return defaultColor;

            switch (columnID)
            {
                case "NAME":
                    if (!section.AllowNameColoring) break;
                    foreach (PatternColorPair pair in section.PatternColorPairs)
                    {
                        if (string.IsNullOrEmpty(pair.Patterns)) continue;
                        string[] patterns = pair.Patterns.Split(new string[] { pair.Delimeter }, StringSplitOptions.RemoveEmptyEntries);
                        foreach (string pattern in patterns)
                            if (Engine.Helper.IsPatternFit(item, pattern.Trim())) return pair.Color;
                    }
                    break;
                case "SIZE":
                    if (!section.AllowSizeColoring || !(item is IHasSize)) break;
                    return Helper.GetColorForSize(((IHasSize)item).Size, section.SizeColorSmall, section.SizeColorLarge);
            }
            return defaultColor;
        }
        #endregion
    }
}
