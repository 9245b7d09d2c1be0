/*
 * Immutable event data that pairs a bookmark item with the kind of change made to it. Both values
 * are fixed by the constructor and exposed read-only.
 */
using System;

namespace Engine.Bookmark
{
    public class BookmarkEventArgs : EventArgs
    {
        public BookmarkItemBase Item { get { return item; } }
        public BookmarkChangedType ChangeType { get { return changeType; } }
        private readonly BookmarkItemBase item;
        /// <summary>
        /// The None initializer is always replaced, because the only constructor assigns this
        /// field.
        /// </summary>
        private readonly BookmarkChangedType changeType = BookmarkChangedType.None;
        public BookmarkEventArgs(BookmarkItemBase item, BookmarkChangedType changeType)
        {
            this.item = item;
            this.changeType = changeType;
        }
    }
}
