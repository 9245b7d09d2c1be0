/*
 * Converts BookmarkType values to and from fixed upper-case text tokens, one token per value.
 * Serialize maps each of the four named values to its token. Deserialize trims the input and
 * compares it with each token, ignoring case under the invariant culture, so " startitem " yields
 * StartItem. Both methods report failure by returning false with a null output rather than by
 * throwing.
 */
using System;
using Engine.Configuration;

namespace Engine.Bookmark
{
    internal class BookmarkTypeSerializer : EnumSerializer<BookmarkType>
    {
        private const string CBookmarkType_OpenFolder = "OPENFOLDER";
        private const string CBookmarkType_StartItem = "STARTITEM";
        private const string CBookmarkType_ActivateItem = "ACTIVATEITEM";
        private const string CBookmarkType_SelectItem = "SELECTITEM";

        public override bool Serialize(BookmarkType data, out string value)
        {
            value = null;
            switch(data)
            {
                case BookmarkType.OpenFolder:
                    value = CBookmarkType_OpenFolder;
                    return true;
                case BookmarkType.StartItem:
                    value = CBookmarkType_StartItem;
                    return true;
                case BookmarkType.ActivateItem:
                    value = CBookmarkType_ActivateItem;
                    return true;
                case BookmarkType.SelectItem:
                    value = CBookmarkType_SelectItem;
                    return true;
                // Any other value, such as an integer cast to BookmarkType, has no token and
                // leaves value null.
                default:
                    return false;
            }
        }

        /// <summary>
        /// The output is typed object, so a match hands back the enum value boxed; null or empty
        /// input and unknown tokens return false.
        /// </summary>
        public override bool Deserialize(string data, out object value)
        {
            value = null;
            if (string.IsNullOrEmpty(data))
                return false;
            string tmp = data.Trim();
            if (tmp.Equals(CBookmarkType_OpenFolder, StringComparison.InvariantCultureIgnoreCase))
            {
                value = BookmarkType.OpenFolder;
                return true;
            }
            if (tmp.Equals(CBookmarkType_StartItem, StringComparison.InvariantCultureIgnoreCase))
            {
                value = BookmarkType.StartItem;
                return true;
            }
            if (tmp.Equals(CBookmarkType_ActivateItem, StringComparison.InvariantCultureIgnoreCase))
            {
                value = BookmarkType.ActivateItem;
                return true;
            }
            if (tmp.Equals(CBookmarkType_SelectItem, StringComparison.InvariantCultureIgnoreCase))
            {
                value = BookmarkType.SelectItem;
                return true;
            }
            return false;
        }
    }
}
