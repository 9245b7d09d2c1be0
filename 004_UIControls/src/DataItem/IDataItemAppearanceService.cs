/*
 * Declares a registry of item appearances keyed by Type, with appearance lookups and image
 * retrieval for data items at a chosen ImageSize.
 */
using System;
using Engine.DataItems;
using System.Drawing;

namespace UIControls.DataItem
{
    public interface IDataItemAppearanceService
    {
        bool RegisterAppearance(ItemAppearance item);
        bool UnregisterAppearance(Type type);
        ItemAppearance GetAppearance(Type type, bool strict);
        ItemAppearance GetAppearance<T>() where T : class, IZenItem;
        ItemAppearance GetAppearance<T>(bool strict) where T : class, IZenItem;
        /// <summary>
        /// Hands the image out through an out parameter, with a bool result beside it.
        /// </summary>
        bool TryGetImage(IZenItem item, ImageSize imageSize, out Image image);
        /// <summary>
        /// Asks about the same item and size pair that TryGetImage takes.
        /// </summary>
        bool IsImageCached(IZenItem item, ImageSize imageSize);

        [Obsolete("This should be removed.")]Image GetImageFromString(string itemPath);

    }
}
