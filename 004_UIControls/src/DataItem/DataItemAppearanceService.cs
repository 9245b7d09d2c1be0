using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;

using Engine.DataItems;
using Engine.DomainSystem;
using Engine;

namespace UIControls.DataItem {
    /// <summary>
    /// Defines a service, which stores the appearances to target data items.
    /// </summary>
    internal class DataItemAppearanceService : IDataItemAppearanceService {
        /// <summary>
        /// Private.
        /// Contains the mapping between the type (key) and the appearnace (value).
        /// </summary>
        Dictionary<Type, ItemAppearance> appearances = new Dictionary<Type, ItemAppearance>();

        /// <summary>
        /// Initializes a new instance of the DataItemAppearanceService class.
        /// </summary>
        internal DataItemAppearanceService() {}

        /// <summary>
        /// Overrides.
        /// Registers the given item. Adds up the given item to the internal mapping, and returns with 
        /// the operation result.
        /// </summary>
        /// <param name="item">The item, which must be stored.</param>
        /// <returns>
        /// Returns a boolean value, indicates whether the given item is stored successfully.
        /// The method returns false if the argument is NULL, the type is not a valid <see cref="IZenItem"/> implementation,
        /// or a <b>DIFFERENT ITEM</b> already exists in the mapping. If the given item type (key) is already exists
        /// in the mapping, and the associated value, and the argument is equals, the method returns true, but does not
        /// change any item.
        /// </returns>
        /// <seealso cref="IDataItemAppearanceService.RegisterAppearance"/>
        public bool RegisterAppearance(ItemAppearance item) {
            if (item == null) return false;
            // An appearance without a type cannot be a key, so it is rejected.
            if (item.ItemType == null) return false; //Untyped appearance
            //Zen.IZenItem tagged must be stored. If not, the mapping cannot determine
            //the correct ItemAppearance without a compare function (currenty not implemented).
            if (!typeof(IZenItem).IsAssignableFrom(item.ItemType)) return false; 
            if (appearances.ContainsKey(item.ItemType))
                return Object.ReferenceEquals(appearances[item.ItemType], item);
                
            appearances[item.ItemType] = item;
            return true;
        }
        /// <summary>
        /// Overrides. 
        /// Removes the given type from the mapping. If the type does not exist, the method still returns true.
        /// </summary>
        /// <param name="type">The type instance, whose registered appearance must be removed.</param>
        /// <returns>True if the given type is removed successfully, or the type not exists in the mapping.</returns>
        /// <seealso cref="IDataItemAppearanceService.UnregisterAppearance"/>
        public bool UnregisterAppearance(Type type) {
            if (type == null) return false;
            // Removing an unknown type is not an error; the call succeeds either way.
            if (appearances.ContainsKey(type)) appearances.Remove(type);
            return true;
        }

        /// <summary>
        /// Overrides. 
        /// Gets the appearance item associated to the type <typeparamref name="T"/>. 
        /// Calls <see cref="IDataItemAppearanceService.GetAppearance(Type, bool)"/>.
        /// </summary>
        /// <typeparam name="T">The item type, which appearance is requested.</typeparam>
        /// <returns>
        /// Returns the <see cref="ItemAppearance"/> instance which associated to the given type, or the <i>nearest type</i>
        /// if the given has no associated appearance. Null if the given type not found, or the 
        /// given type has no associated appearance.
        /// </returns>
        /// <seealso cref="IDataItemAppearanceService.GetAppearance{T}()"/>
        public ItemAppearance GetAppearance<T>() where T: class, IZenItem {
            return GetAppearance(typeof(T), false);
        }
        /// <summary>
        /// Overrides. Gets the appearance item associated to the type <typeparamref name="T"/>. 
        /// Calls <see cref="IDataItemAppearanceService.GetAppearance(Type, bool)"/>.
        /// </summary>
        /// <typeparam name="T">The item type, which appearance is requested.</typeparam>
        /// <param name="strict">The strict type to search.</param>
        /// <returns>
        /// Returns the <see cref="ItemAppearance"/> instance which associated to the given type, or the <i>nearest type</i>
        /// if the given has no associated appearance. Null if the given type not found, or the 
        /// given type has no associated appearance.
        /// </returns>
        /// <seealso cref="IDataItemAppearanceService.GetAppearance{T}(Boolean)"/>
        public ItemAppearance GetAppearance<T>(bool strict) where T: class, IZenItem {
            Type type = typeof(T);
            return GetAppearance(type, strict);
        }
        /// <summary>
        /// Overrides.
        /// Gets the appearance item associated to the given type. If the type has no associated value, and we not
        /// request the strict type, we try to found the first uppper type which has associated value.
        /// </summary>
        /// <param name="type">The type which appearance is requested.</param>
        /// <param name="strict">The strict type to search.</param>
        /// <returns>
        /// Returns the <see cref="ItemAppearance"/> instance which associated to the given type, or the <i>nearest type</i>
        /// if the given has no associated appearance. Null if the given type not found, or the 
        /// given type has no associated appearance.
        /// </returns>
        public ItemAppearance GetAppearance(Type type, bool strict) {
            if (type == null) return null;
            if (appearances.ContainsKey(type)) return appearances[type];
            if (strict) return null;
            // The walk climbs base classes only, not interfaces, so an appearance registered for
            // an interface type is found only by an exact match. For a type C derived from B
            // derived from IZenItem-implementing A, a request for C checks C, then B, then A, then
            // object.
            while (type.BaseType != null) {
                type = type.BaseType;
                if (appearances.ContainsKey(type)) return appearances[type];
            }
            return null;
        }
        /// <summary>
        /// Overrides.
        /// Tries to get the image for the given item with the given image size.
        /// </summary>
        /// <param name="item">The item to query.</param>
        /// <param name="imageSize">The image size.</param>
        /// <param name="image">The image to set.</param>
        /// <returns>A value indicates whether the image was successfully retrieved.</returns>
        public bool TryGetImage(IZenItem item, ImageSize imageSize, out Image image) {
            image = null;
            if (item == null) return false;
            // The runtime type of the item is used, so a subclass gets its own appearance before
            // the one of any base.
            ItemAppearance appearance = GetAppearance(item.GetType(), false);
            if (appearance == null) return false;
            image = appearance.GetImage(item, imageSize);
            return image != null;
        }

        /// <summary>
        /// Returns a 16 pixel image for the path, or null when the path cannot be converted or no
        /// image is available.
        /// </summary>
        public Image GetImageFromString(string itemPath) {
            IDomainService domainSrv = Services.Get<IDomainService>();
            IZenItem item = domainSrv.Convert(itemPath);
            
            if (item == null) return null;

            Image extImg = null;
            //Tries to get the image of the given item.
            if (this.TryGetImage(item, ImageSize.Image16, out extImg)) return extImg;

            return null;
        }

        public bool IsImageCached(IZenItem item, ImageSize imageSize) {
            if (item == null) return false;
            ItemAppearance appearance = GetAppearance(item.GetType(), false);
            if (appearance == null) return false;

            return appearance.IsImageCached(item, imageSize);
        }
    }
}
