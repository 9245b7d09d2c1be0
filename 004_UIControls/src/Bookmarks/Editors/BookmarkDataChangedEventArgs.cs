using System;
using Engine.Bookmark;

namespace UIControls.Bookmarks.Editors
{
    /// <summary>
    /// Ezzel az eseményadattal jelezzük, hogy a kapcsolt 
    /// <see cref="BookmarkItemBase"/> elem tulajdonságai megváltoztak vagy éppen törölték
    /// az adott elemet.
    /// </summary>
    public class BookmarkDataChangedEventArgs : EventArgs
    {
        private readonly BookmarkItemBase item;
        private readonly BookmarkChangedType changeType;

        #region Properties

        /// <summary>
        /// Megváltozott elem.
        /// </summary>
        public BookmarkItemBase Item
        {
            get { return item; }
        }

        /// <summary>
        /// Változás típusa.
        /// </summary>
        public BookmarkChangedType ChangeType
        {
            get { return changeType; }
        }

        #endregion

        #region CTOr

        /// <summary>
        /// Ez az osztály igenis csak és csak élő eseményadatokkal CTORolható meg.
        /// </summary>
        /// <param name="item">Érintett <see cref="BookmarkItemBase"/> számítandó.</param>
        /// <param name="changeType">Eszerint vett változást.</param>
        public BookmarkDataChangedEventArgs(BookmarkItemBase item, BookmarkChangedType changeType)
        {
            // Neither value is validated, so Item may be null.
            this.item = item;
            this.changeType = changeType;
        }
        #endregion
    }
}
